/*
 * A monetary amount with its currency code; decimal keeps the amount exact.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumPriceDTOModel
{
    public decimal Amount { set; get; }
    public string Currency { set; get; } = null!;
}
