/*
 * Status values run from 1 to 11, set explicitly with no gaps; IssuancePending is 11 and no member
 * is 0, so the default value is unnamed.
 */
namespace Application.Enums.Shared
{
    public enum RequestStatusTypes
    {
        Reserved = 1,

        ReservationExpired = 2,

        ReservationFailed = 3,

        Issuing = 4,

        Issued = 5,

        IssuanceFailed = 6,

        FullRefundNoPenalty = 7,

        FullRefundWithPenalty = 8,

        PartialRefund = 9,

        FlightCanceled = 10,

        IssuancePending= 11
    }
}
