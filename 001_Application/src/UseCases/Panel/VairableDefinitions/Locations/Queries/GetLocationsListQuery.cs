/*
 * MediatR request for a location search: the text to match, plus flags that drop airports, cities
 * or countries from the results.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.Locations.Queries;




public class GetLocationsListQuery : IRequest<SysResult>
{
    public string searchValue { get; set; }

    public bool IsExcludeAirport { get; set; }
    public bool IsExcludeCities { get; set; }
    public bool IsExcludeCountries { get; set; }


}
