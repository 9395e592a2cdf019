/*
 * Builds a client's credit statement. It loads that client's credit rows ordered by change time,
 * with Id breaking ties so the order is stable, and then computes a running balance in memory.
 */
using Application.Contracts.Persistence.Panel;
using Domain.Models.Partners;
using Persistence.ApplicationDbContexts;

namespace Persistence.Procedures;

public class ClientCreditTransactionsProcedure(MainDBContext dbContext) : IClientCreditTransactionsProcedure
{
    public List<ClientCreditTransactionsModel> Execute(int clientId, int userId)
    {
        var credits = dbContext.Set<ClientCreditsModel>()
            .Where(c => c.ClientId == clientId)
            .OrderBy(c => c.ChangeDateTime).ThenBy(c => c.Id)
            .Select(c => new { c.Id, c.ChangeDateTime, c.Amount, c.Comment, RequestId = (int?)c.Request.Id, c.Request.Reference })
            .ToList();

        decimal credit = 0;
        // The balance is carried in credit across rows: amounts 100 then -30 give PrevCredit 0 and
        // 100 and RemaiedCredit 100 and 70. A row linked to a request gets type -2 and the
        // request's Id.
        return credits.Select(c => new ClientCreditTransactionsModel
        {
            Id = c.RequestId ?? c.Id,
            CreditChangeType = c.RequestId != null ? -2 : c.Amount >= 0 ? 1 : -1,
            Reference = c.Reference,
            ChangeDateTime = c.ChangeDateTime,
            PrevCredit = credit,
            Amount = c.Amount,
            RemaiedCredit = credit += c.Amount,
            Comment = c.Comment
        }).ToList();
    }
}
