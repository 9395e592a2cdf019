/*
 * Validates origin/destination rows. Each row needs at least one end, and no two rows may share
 * the same origin and destination pair.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Resources.Panel;
using System.ComponentModel.DataAnnotations;

namespace Application.Utilities.Panel
{
    public static class ValidateNoDuplicateRoutes
    {
        public static void Check(List<FlightRuleOriginDestinationsDTOModel> flights)
        {
            if (flights.Any(c => string.IsNullOrWhiteSpace(c.OriginLocationId) && string.IsNullOrWhiteSpace(c.DestinationLocationId)))
            {
                throw new ValidationException(SharedResources.OriginAndDestinationCannotBeBothEmpty);
            }

            // Blank ids are set to null on the caller's own objects, so null, empty and whitespace
            // group as one value; for example, (A, "") and (A, null) become duplicates.
            foreach (var flight in flights)
            {
                flight.DestinationLocationId = string.IsNullOrWhiteSpace(flight.DestinationLocationId) ? null : flight.DestinationLocationId;
                flight.OriginLocationId = string.IsNullOrWhiteSpace(flight.OriginLocationId) ? null : flight.OriginLocationId;
            }

            var duplicateRoutes = flights
                .GroupBy(flight => new { flight.OriginLocationId, flight.DestinationLocationId })
                .Where(group => group.Count() > 1)
                .Select(group => group.First())
                .ToList();

            // Only the first duplicated route is reported, using the text fields of the first row
            // in its group. An empty list passes without error.
            if (duplicateRoutes.Any())
            {
                var duplicate = duplicateRoutes.First();
                string originText = duplicate.OriginLocationText;
                string destinationText = duplicate.DestinationLocationText;

                throw new ValidationException($"{SharedResources.DuplicateRouteRegistered} : {originText}-{destinationText}");
            }
        }

    }
}
