/*
 * Maps an origin/destination pair of typed location ids to a priority level from 1 to 5. City-City
 * gives 1, mixed City/Country gives 2, Country-Country gives 3, and a City or a Country paired
 * with a blank side gives 4 or 5. Any other pair throws a business error.
 */
using Application.Contracts.Application.Utilities.Panel;
using Application.Enums.Panel;

namespace Application.Utilities.Panel;

public static class OriginDestinationsPriorityLevelCalculator
{
    public static int Calculate(string originLocation, string destinationLocation)
    {
        // A blank side becomes "*", the wildcard spelled out in the table below.
        if (string.IsNullOrWhiteSpace(originLocation))
        {
            originLocation = "*";
        }
        if (string.IsNullOrWhiteSpace(destinationLocation))
        {
            destinationLocation = "*";
        }

        // Only the type prefix before the first underscore is kept. For example, "City_12" and
        // "Country_3" give the key "City-Country".
        originLocation = originLocation.Split("_")[0];
        destinationLocation = destinationLocation.Split("_")[0];


        var location = $"{originLocation}-{destinationLocation}";

        // Each entry lists its accepted pairs separated by commas, and matching uses substring
        // Contains. "City-Country" hits level 2. Both sides blank gives "*-*", which matches no
        // entry. A prefix missing from the table, such as Airport, also matches nothing.
        var priorityCode = new List<(int, string)>
        {
            (1, $"{LocationType.City.ToString()}-{LocationType.City.ToString()},{LocationType.City.ToString()}-{LocationType.City.ToString()}"),
            (2, $"{LocationType.City.ToString()}-{LocationType.Country.ToString()},{LocationType.Country.ToString()}-{LocationType.City.ToString()}"),
            (3, $"{LocationType.Country.ToString()}-{LocationType.Country.ToString()},{LocationType.Country.ToString()}-{LocationType.Country.ToString()}"),
            (4, $"{LocationType.City.ToString()}-*,*-{LocationType.City.ToString()}"),
            (5, $"{LocationType.Country.ToString()}-*,*-{LocationType.Country.ToString()}"),
        }.FirstOrDefault(c => c.Item2.Contains(location));

            // FirstOrDefault returns a default tuple with a null Item2 when nothing matched, which
            // is how the error case is detected.
            if (string.IsNullOrEmpty(priorityCode.Item2))
            {
                throw new Exceptions.Panel.BusinessLogicErrorException(Resources.Panel.SharedResources.InvalidOriginOrDestinationId);
            }
            else
            {
                return priorityCode.Item1;
            }
        }
    }
