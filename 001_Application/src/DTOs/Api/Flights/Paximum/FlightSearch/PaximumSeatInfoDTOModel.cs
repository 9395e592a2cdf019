/*
 * Seat availability as a count and a type code; unset, both are 0, and type 0 is NotAvailableSeat.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumSeatInfoDTOModel
    {
        public int AvailableSeatCount { get; set; }
        /// <summary>
        ///  NotAvailableSeat = 0, AvailableSeat = 1, HasAvailableSeat = 2, NotCalculated = 3
        /// </summary>
        public int AvailableSeatCountType { get; set; }
    }
}
