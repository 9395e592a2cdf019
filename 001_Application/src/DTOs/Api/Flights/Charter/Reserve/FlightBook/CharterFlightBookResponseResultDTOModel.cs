/*
 * Wraps the single order returned from a charter booking.
 */
namespace Application.DTOs.Api.Flights.Charter.Reserve.FlightBook
{
    public class CharterFlightBookResponseResultDTOModel
    {
        public CharterFlightBookResponseOrderDTOModel? Order { get; set; }
    }
}
