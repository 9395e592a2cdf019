/*
 * Extends the booked-order response with an integer flight order ID.
 */
namespace Application.DTOs.Api.Flights.Charter.Reserve.FlightBook
{
    public class CharterFlightBookCreatedFlighOrderDTOModel : CharterFlightBookResponseOrderDTOModel
    {
        public int FlightOrderId { get; set; }
    }
}
