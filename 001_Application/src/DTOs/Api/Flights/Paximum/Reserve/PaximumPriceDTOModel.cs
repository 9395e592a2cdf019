/*
 * Amount and currency; Amount defaults to 0 when unset.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumPriceDTOModel
    {
        public decimal Amount { get; set; }
        public string Currency { get; set; }
    }
}
