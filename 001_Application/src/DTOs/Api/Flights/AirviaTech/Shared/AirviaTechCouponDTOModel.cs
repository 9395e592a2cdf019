/*
 * Status of one coupon, tied to a flight segment by segmentId.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechCouponDTOModel
{
    public string segmentId { get; set; }
    public string usageStatus { get; set; }
    public string couponStatus { get; set; }
}
