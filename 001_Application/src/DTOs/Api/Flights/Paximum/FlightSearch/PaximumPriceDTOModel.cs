/*
 * Amount with its currency; Amount defaults to 0 when absent.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumPriceDTOModel
    {
        public decimal Amount { get; set; }
        public string Currency { get; set; }
    }
}
