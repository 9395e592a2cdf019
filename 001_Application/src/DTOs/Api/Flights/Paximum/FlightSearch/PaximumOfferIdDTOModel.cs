/*
 * Identifies an offer by group key, offer id and provider, each nullable.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumOfferIdDTOModel
    {
        public string? groupKey { get; set; }
        public string? offerId { get; set; }
        public PaximumProviderDTOModel? provider { get; set; }
    }
}
