/*
 * PNR retrieval result: status and messages, time limit, price, an itinerary list and itinerary
 * info, and a flat ticket list. Each TicketDTOModel pairs a RouteNo with passenger, passport, PNR
 * and ticket data.
 */
namespace Application.DTOs.Api.Flights.System.Retrieve.Response;

public class RetrievePNRResponseDTOModel
{
    public bool Successful { get; set; }
    public string Status { get; set; }
    public int RequestType { get; set; }
    public string ReservationID { get; set; }
    public string Reference { get; set; }
    public string ErrorCode { get; set; }
    public string ErrorMessage { get; set; }
    public string EndUserMessageCode { get; set; }
    public string EndUserMessage { get; set; }
    public string RequestDateTime { get; set; }
    public string TimeLimit { get; set; }
    public decimal TotalPrice { get; set; }
    public string Currency { get; set; }
    public List<ItineraryDTOModel> Itinerary { get; set; }
    public ItineraryInfoDTOModel ItineraryInfo { get; set; }
    public List<TicketDTOModel> Tickets { get; set; }
}

public class TicketDTOModel
{
    public int RouteNo { get; set; }
    public string Status { get; set; }
    public string AgeType { get; set; }
    public string Title { get; set; }
    public string PaxName { get; set; }
    public string PaxFamily { get; set; }
    public string PassportNumber { get; set; }
    public string PNR { get; set; }
    public string TicketNumber { get; set; }
    /// <summary>
    /// Total and TotalRef are nullable decimals here, while the response's TotalPrice is not.
    /// </summary>
    public decimal? Total { get; set; }
    public decimal? TotalRef { get; set; }
}
