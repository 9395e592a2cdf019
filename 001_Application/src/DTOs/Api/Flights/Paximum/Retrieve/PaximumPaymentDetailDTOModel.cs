/*
 * Payment schedule of a reservation: a list of numbered instalments. Each instalment has a due
 * date, a paid flag and a price given both as a percentage and as an amount in a currency.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumPaymentDetailDTOModel
{
    public List<PaximumPaymentPlanDTOModel> PaymentPlan { set; get; } = null!;
}

public class PaximumPaymentPlanDTOModel
{
    public int PaymentNo { set; get; }
    public DateTime DueDate { set; get; }
    public PaximumPercentPriceDTOModel Price { set; get; } = null!;
    public bool PaymentStatus { set; get; }
}

/// <summary>
/// Also used by the commission fields of the reservation info, which carry the same
/// percent-and-amount pair.
/// </summary>
public class PaximumPercentPriceDTOModel
{
    public decimal Percent { set; get; }
    public decimal Amount { set; get; }
    public string Currency { set; get; } = null!;
}
