/*
 * Basket lookup request carrying only the booking code object.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaGetBasketRequestDTOModel
    {
        public TurnaBookingCodeDTOModel BookingCode { get; set; } = null!;
    }
}
