/*
 * Payment detail holding an optional list of payment plan entries.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumPaymentDetailDTOModel
    {
        public List<PaximumPaymentPlanDTOModel>? PaymentPlan { get; set; }
    }
}
