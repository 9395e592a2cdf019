/*
 * Holds one reservation passenger: type, fnameen and lnameen, gender, nationality, national ID,
 * nationality code, passport number, passport issue, expiry date and birthday.
 */
namespace Application.DTOs.Api.Flights.Charter118.Reserve.Reservation.Request
{
    public class Charter118ReservationRequestPassengerDTOModel
    {
        public string? passengerType { get; set; }
        public string? fnameen { get; set; }
        public string? lnameen { get; set; }
        /// <summary>
        /// gender and nationality are ints, while every other field here is a string.
        /// </summary>
        public int gender { get; set; }
        public int nationality { get; set; }
        public string? passengernationalityId { get; set; }
        public string? nationalitycode { get; set; }
        public string? passengerpassNumber { get; set; }
        public string? passengerpassIssue { get; set; }
        public string? expdate { get; set; }
        public string? birthday { get; set; }
    }
}
