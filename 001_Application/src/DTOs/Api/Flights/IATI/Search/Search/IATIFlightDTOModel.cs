/*
 * Holds one flight option, joining its legs, fares, package info and office. Legs and Fares start
 * null, while Package_Info and Office start as empty instances.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIFlightDTOModel
    {
        public string? Provider_Key { get; set; }
        public IATIPackageInfoDTOModel? Package_Info { get; set; } = new();
        public List<IATILegDTOModel>? Legs { get; set; }
        public List<IATIFareDTOModel>? Fares { get; set; }
        public IATIOfficeDTOModel? Office { get; set; } = new();
        public string? Book_Type { get; set; }
    }
}
