/*
 * One reserved flight product with ids, booking code, status flags, reservation expiry, legs,
 * tickets and a price summary.
 */
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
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
        /// The expiry is kept as a string, so nothing here parses it or fixes its time zone;
        /// callers comparing it must parse it first.
        /// </summary>
        public string ReservationExpireDate { get; set; }
        public List<TurnaProductLegDTOModel> Legs { get; set; }
        public List<TurnaTicketDTOModel> Tickets { get; set; }
        public TurnaPriceSummaryDTOModel PriceSummary { get; set; }
        public string FlightStatus { get; set; }
        public string FlightProductType { get; set; }
    }
}
