/*
 * Contract returning credit transaction models for a client id and user id, synchronously.
 */
using Domain.Models.Partners;

namespace Application.Contracts.Persistence.Panel;

public interface IClientCreditTransactionsProcedure
{
    public List<ClientCreditTransactionsModel> Execute(int clientId, int userId);
}
