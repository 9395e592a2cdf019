/*
 * Wraps the itinerary info object, which starts as an empty instance.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardTravelItineraryDTOModel
    {
        public LeopardItineraryInfoDTOModel? ItineraryInfo { get; set; } = new();
    }
}
