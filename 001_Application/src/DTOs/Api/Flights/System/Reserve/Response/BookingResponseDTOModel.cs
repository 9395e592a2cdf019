/*
 * Booking result: a success flag, status, ids, error and end-user messages, time limit, price
 * details with an optional new price, and pending-issuance data.
 */
namespace Application.DTOs.Api.Flights.System.Reserve.Response;

public class BookingResponseDTOModel
{
    public bool Successful { get; set; }
    public string Status { get; set; }
    public int RequestType { get; set; }
    public string ReservationID { get; set; }
    public string ReservationIDEx { get; set; }
    public string Reference { get; set; }
    public string ErrorCode { get; set; }
    public string ErrorMessage { get; set; }
    public string EndUserMessageCode { get; set; }
    public string EndUserMessage { get; set; }
    public string RequestDateTime { get; set; }
    public string TimeLimit { get; set; }
    /// <summary>
    /// TotalPrice, PriceChanged and PendingIssuanceMaxWait are nullable, and no unit is stated for
    /// the wait. TimeLimit is a string, not a DateTime.
    /// </summary>
    public decimal? TotalPrice { get; set; }
    public string Currency { get; set; }
    public bool? PriceChanged { get; set; }
    public NewPriceDTOModel NewPrice { get; set; }
    public bool IsPendingIssuance { get; set; }
    public int? PendingIssuanceMaxWait { get; set; }
}
