/*
 * Commit request carrying only the transaction id.
 */
namespace Application.DTOs.Api.Flights.Paximum.Issue
{
    public class PaximumCommitTransactionRequestDTOModel
    {
        public string TransactionId { get; set; }
    }
}
