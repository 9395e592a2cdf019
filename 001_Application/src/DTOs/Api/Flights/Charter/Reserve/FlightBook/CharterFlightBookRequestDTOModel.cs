/*
 * Requests a booking for one trip, naming the chosen offers by key and supplying contact details
 * and the passenger list.
 */
namespace Application.DTOs.Api.Flights.Charter.Reserve.FlightBook
{
    public class CharterFlightBookRequestDTOModel
    {
        public Guid TripKey { get; set; }
        public List<Guid>? OfferKeys { get; set; }
        public CharterFlightBookRequestContactInfoDTOModel? ContactInfo { get; set; }
        public List<CharterFlightBookRequestPassengerDTOModel>? Passengers { get; set; }
    }
}
