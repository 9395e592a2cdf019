/*
 * One payment plan entry: number, due date, percent-based price and a boolean status.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumPaymentPlanDTOModel
    {
        public int PaymentNo { get; set; }
        public DateTime DueDate { get; set; }
        public PaximumPercentPriceDTOModel Price { get; set; }
        public bool PaymentStatus { get; set; }
    }
}
