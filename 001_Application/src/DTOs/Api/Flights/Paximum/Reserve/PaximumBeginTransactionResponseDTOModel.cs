/*
 * Begin-transaction response whose header and body may each be null.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumBeginTransactionResponseDTOModel
    {
        public PaximumHeaderDTOModel? Header { get; set; }
        public PaximumBodyDTOModel? Body { get; set; }
    }
}
