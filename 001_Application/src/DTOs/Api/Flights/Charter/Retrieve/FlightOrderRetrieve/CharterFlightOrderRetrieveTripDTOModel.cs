/*
 * Describes a retrieved trip: its key, trip type, route text and currency, along with its list of
 * itineraries.
 */
namespace Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve
{
    public class CharterFlightOrderRetrieveTripDTOModel
    {
        public Guid TripKey { get; set; }
        public string? TripType { get; set; }
        public string? Route { get; set; }
        public string? Currency { get; set; }
        public List<CharterFlightOrderRetrieveItinerarieDTOModel>? Itineraries { get; set; }
    }
}
