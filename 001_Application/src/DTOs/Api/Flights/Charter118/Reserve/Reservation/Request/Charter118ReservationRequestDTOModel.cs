/*
 * Requests a reservation for outbound and return flights by reference number, with mobile, email
 * and the passenger list.
 */
namespace Application.DTOs.Api.Flights.Charter118.Reserve.Reservation.Request
{
    public class Charter118ReservationRequestDTOModel
    {
        public string? flightIDGo_Ref_number { get; set; }
        public string? flightIDRet_Ref_number { get; set; }
        public string? mobile { get; set; }
        public string? email { get; set; }
        public List<Charter118ReservationRequestPassengerDTOModel>? passengers { get; set; }
    }
}
