/*
 * OK is 1, Refunded is 2 and Canceled is 3, so zero names no status.
 */
namespace Application.Enums.Shared;

public enum RequestCouponStatusType
{
    OK = 1,
    Refunded = 2,
    Canceled = 3,
}
