/*
 * Lock result: a departure lock id, an optional returning lock id, expiry in minutes, and nullable
 * error fields.
 */
namespace Application.DTOs.Api.Flights.Sepehr.Reserve.Lock.Response;

public class SepehrLockResponseDTOModel
{
    public long DepartureSegmentLockId { set; get; }
    public long? ReturningSegmentLockId { set; get; }
    public int ExpiryInMinute { set; get; }
    public string? ErrorMessage { set; get; }
    public string? ExceptionType { set; get; }
}
