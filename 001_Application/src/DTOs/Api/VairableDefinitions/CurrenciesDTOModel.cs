/*
 * A currency with its id, code and decimal exchange rate.
 */
namespace Application.DTOs.Api.VairableDefinitions
{
    public class CurrenciesDTOModel
    {
        public int Id { get; set; }
        public string Code { get; set; } = null!;
        public decimal ExchangeRate { get; set; }
    }
}
