/*
 * Commit response pairing the Issue header with the body holding reservation numbers.
 */
namespace Application.DTOs.Api.Flights.Paximum.Issue
{
    public class PaximumCommitTransactionResponseDTOModel
    {
        public PaximumHeaderDTOModel Header { get; set; }
        public PaximumBodyDTOModel Body { get; set; }
    }
}
