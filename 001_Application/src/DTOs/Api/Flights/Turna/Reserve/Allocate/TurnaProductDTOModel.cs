/*
 * Describes one flight product with its ids, booking status flags, legs, tickets, price summary,
 * and flight status and product type as strings.
 */
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaProductDTOModel
    {
        public int Id { get; set; }
        public int GroupId { get; set; }
        public bool IsTurkishDomestic { get; set; }
        public bool IsReservable { get; set; }
        public bool IsRefundable { get; set; }
        public bool IsBookable { get; set; }
        public bool HasPriceChanged { get; set; }
        public bool HasDepartureTimeChanged { get; set; }
        /// <summary>
        /// The only nullable flag in this model, so it can be absent, while the other flags default
        /// to false.
        /// </summary>
        public bool? IsFirstOperationReissue { get; set; }
        public List<TurnaProductLegDTOModel> Legs { get; set; }
        public List<TurnaTicketDTOModel> Tickets { get; set; }
        public TurnaPriceSummaryDTOModel PriceSummary { get; set; }
        public string FlightStatus { get; set; }
        public string FlightProductType { get; set; }
    }
}
