/*
 * Holds a retrieved booking: reference, nullable balance and refund method, validating airline, an
 * int DirectionInd and a travel itinerary that starts as an empty instance.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardResultDTOModel
    {
        public string? LeoRefrenceID { get; set; }
        public int? ClientBalance { get; set; }
        public int? RefundMethod { get; set; }
        public string? ValidatingAirlineCode { get; set; }
        public int DirectionInd { get; set; }

        public LeopardTravelItineraryDTOModel? TravelItinerary { get; set; } = new();
    }
}
