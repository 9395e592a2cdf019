/*
 * Describes one flight product: its id, group id and booking code; flags for domestic, reservable,
 * refundable and bookable; and flags for changes to price and departure time. It holds its legs
 * with their segments and packages, the tickets for each passenger, an overall price summary, and
 * status and type strings.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaProductDTOModel
    {
        public int Id { get; set; }
        public int GroupId { get; set; }
        public string? BookingCode { get; set; }
        public bool IsTurkishDomestic { get; set; }
        public bool IsReservable { get; set; }
        public bool IsRefundable { get; set; }
        public bool IsBookable { get; set; }
        public bool HasPriceChanged { get; set; }
        public bool HasDepartureTimeChanged { get; set; }
        public bool? IsFirstOperationReissue { get; set; }
        /// <summary>
        /// The reservation expiry is a string, so nothing here parses it or compares it with a
        /// time.
        /// </summary>
        public string? ReservationExpireDate { get; set; }
        public List<TurnaProductLegDTOModel>? Legs { get; set; }
        public List<TurnaTicketDTOModel>? Tickets { get; set; }
        public TurnaPriceSummaryDTOModel? PriceSummary { get; set; }
        public string? FlightStatus { get; set; }
        public string? FlightProductType { get; set; }
    }
}
