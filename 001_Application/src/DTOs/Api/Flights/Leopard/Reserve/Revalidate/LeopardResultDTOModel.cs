/*
 * Holds a revalidate result: a search key and one priced itinerary, not a list.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate
{
    public class LeopardResultDTOModel
    {
        public string? SearchKey { get; set; }
        public LeopardPricedItineraryDTOModel? PricedItinerary { get; set; }
    }
}
