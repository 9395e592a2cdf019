/*
 * Holds one fare of a flight: its key, fare info and default offer. Both nested objects start as
 * empty instances, not null.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIFareDTOModel
    {
        public string? Fare_Key { get; set; }
        public IATIFareInfoDTOModel? Fare_Info { get; set; } = new();
        public IATIOfferDetailDTOModel? Default_Offer { get; set; } = new();
    }
}
