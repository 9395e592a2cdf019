/*
 * Bundles a retrieved order with its trip and its passenger list; any of the three may be null.
 */
namespace Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve
{
    public class CharterFlightOrderRetrieveResponseResultDTOModel
    {
        public CharterFlightOrderRetrieveResponseOrderDTOModel? Order { get; set; }
        public CharterFlightOrderRetrieveTripDTOModel? Trip { get; set; }
        public List<CharterFlightOrderRetrievePassengersDTOModel>? Passengers { get; set; }
    }
}
