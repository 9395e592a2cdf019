/*
 * Issue result: success flag, status, request type, reservation id, reference, error and end-user
 * messages, and a timestamp string. The total price and price-changed flag are nullable, so
 * missing values stay null.
 */
namespace Application.DTOs.Api.Flights.BiletInfo.Issue;

public class BiletInfoIssueResponseDTOModel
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
    public decimal? TotalPrice { get; set; }
    public string Currency { get; set; }
    public bool? PriceChanged { get; set; }
}
