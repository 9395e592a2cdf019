/*
 * A retrieved flight product with ids, booking code, status flags, reservation expiry, legs,
 * tickets and a price summary, the same fields as the Reserve model.
 */
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaProductDTOModel
    {
        public int Id { get; set; }
        public int GroupId { get; set; }
        public string BookingCode { get; set; }
        public bool IsTurkishDomestic { get; set; }
        public bool IsReservable { get; set; }
        public bool IsRefundable { get; set; }
        public bool IsBookable { get; set; }
        public bool HasPriceChanged { get; set; }
        public bool HasDepartureTimeChanged { get; set; }
        public bool? IsFirstOperationReissue { get; set; }
        /// <summary>
        /// Kept as a string, so no parsing or time zone handling happens here; parse it before
        /// comparing it with a time.
        /// </summary>
        public string ReservationExpireDate { get; set; }
        public List<TurnaProductLegDTOModel> Legs { get; set; }
        public List<TurnaTicketDTOModel> Tickets { get; set; }
        public TurnaPriceSummaryDTOModel PriceSummary { get; set; }
        public string FlightStatus { get; set; }
        public string FlightProductType { get; set; }
    }
}
