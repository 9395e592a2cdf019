/*
 * Outcome of a ticket issue: a success flag, status, references, error and end-user messages,
 * total price and currency, pending-issuance state, and nested retrieved ticket info.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;

namespace Application.DTOs.Api.Flights.System.Issue.Response;

public class IssueTicketResponseDTOModel
{
    public bool Successful { get; set; }
    public string Status { get; set; }
    public int RequestType { get; set; }
    public string ReservationID { get; set; }
    public string ReservationNo { get; set; }
    public string Reference { get; set; }
    public string AlternativeReference { get; set; }
    public string ErrorCode { get; set; }
    public string ErrorMessage { get; set; }
    public string EndUserMessageCode { get; set; }
    public string EndUserMessage { get; set; }
    public string RequestDateTime { get; set; }
    public decimal TotalPrice { get; set; }
    public string Currency { get; set; }
    /// <summary>
    /// PriceChanged is nullable, which gives three states: changed, unchanged, or not reported.
    /// </summary>
    public bool? PriceChanged { get; set; }
    public bool IsPendingIssuance { get; set; }
    /// <summary>
    /// RequestDateTime stays a string, while PendingIssuanceTimeLimit is a nullable DateTime.
    /// </summary>
    public DateTime? PendingIssuanceTimeLimit { get; set; }
    public RetrieveTicketInfoDTOModel RetrieveTicketInfo { get; set; }
}
