/*
 * Envelope for a reservation reply: result flag, message, note, execution time and the reservation
 * data.
 */
namespace Application.DTOs.Api.Flights.Charter118.Reserve.Reservation.Response
{
    public class Charter118ReservationResponseDTOModel
    {
        public bool Result { get; set; }
        public string? Message { get; set; }
        public Charter118ReservationResponse_DataDTOModel? Data { get; set; }
        public string? Note { get; set; }
        public string? ExecutionTime { get; set; }
    }
}
