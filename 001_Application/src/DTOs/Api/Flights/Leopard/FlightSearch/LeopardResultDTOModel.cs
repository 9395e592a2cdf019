/*
 * Holds the search key and the priced itineraries returned with it.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardResultDTOModel
    {
        public string? SearchKey { get; set; }
        public List<LeopardPricedItineraryDTOModel>? PricedItineraries { get; set; }
    }
}
