/*
 * Holds a penalty amount and a refundable amount computed for one client.
 */
namespace Application.DTOs.Panel.Bookings
{
    public class RequestRefundCalculationResultsDTOModel
    {
        public int ClientId { get; set; }
        public decimal PenaltyAmount { get; set; }
        public decimal RefundableAmount { get; set; }
    }
}
