/*
 * Begin-transaction request: the chosen offer ids plus culture and currency.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumBeginTransactionRequestDTOModel
    {
        public List<string> OfferIds { get; set; }
        public string Culture { get; set; }
        public string Currency { get; set; }
    }
}
