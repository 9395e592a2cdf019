/*
 * Product state at checkout: ids, booking code, capability and change flags, reservation expiry as
 * a string, legs, issued tickets, price summary and status strings. The flags are plain bool, so
 * an absent key reads as false. Among them only IsFirstOperationReissue is nullable and can tell a
 * missing value apart from false.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut;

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
    public string ReservationExpireDate { get; set; }
    public List<TurnaProductLegDTOModel> Legs { get; set; }
    public List<TurnaTicketDTOModel> Tickets { get; set; }
    public TurnaPriceSummaryDTOModel PriceSummary { get; set; }
    public string FlightStatus { get; set; }
    public string FlightProductType { get; set; }
}
