/*
 * Removes one client credit row and reverses its effect on the client's balance. Handle runs
 * Operation either inside a ReadCommitted transaction from ITransactionHandler or directly,
 * depending on IncludeInnerTransaction. Operation deletes the row and saves, then loads the
 * client, subtracts the deleted amount and saves again. These are two separate saves, and this
 * handler groups them only on the transaction path.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Shared;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.ClientCredits.Commands;

using Domain.Models.Partners;

using MediatR;

namespace Application.UseCases.Panel.Partners.ClientCredits.Handlers.Commands
{
    public class DeleteClientCreditsCommandHandler : IRequestHandler<DeleteClientCreditsCommand, SysResult>
    {
        private readonly IRepository<ClientCreditsModel> _clientCreditsRepository;
        private readonly IRepository<ClientsModel> _clientsRepository;
        private readonly ITransactionHandler _transactionHandler;

        public DeleteClientCreditsCommandHandler(IRepository<ClientCreditsModel> clientCreditsRepository,
            IRepository<ClientsModel> clientsRepository, ITransactionHandler transactionHandler)
        {
            _clientCreditsRepository = clientCreditsRepository;
            _clientsRepository = clientsRepository;
            _transactionHandler = transactionHandler;
        }

        public async Task<SysResult> Handle(DeleteClientCreditsCommand request, CancellationToken cancellationToken)
        {
            // When false, the two saves in Operation are not wrapped by this handler and commit
            // one after the other.
            if (request.IncludeInnerTransaction)
            {
                await _transactionHandler.ExecuteAsync(global::System.Data.IsolationLevel.ReadCommitted, async () =>
                {
                    await Operation(request);
                });
            }
            else
            {
                await Operation(request);
            }

            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyDeleted
            };
        }

        private async Task Operation(DeleteClientCreditsCommand request)
        {
            // The ! assumes the request id is set.
            var data = await _clientCreditsRepository.SingleOrDefaultAsync(c => request.Request.Id!.Value == c.Id);

            data.MustNotNull(SharedResources.DataWasNotFound);

            // A system-added credit can be deleted only when the caller sets
            // IsAbleToDeleteAddedBySystemCredit.
            if (!request.IsAbleToDeleteAddedBySystemCredit && data.IsAddedBySystem)
            {
                throw new BusinessLogicErrorException(SharedResources.DeleteNotAllowed);
            }

            // Amount and ClientId are copied before Delete so the reversal does not rely on the
            // removed entity; a stored -30 becomes +30 here.
            var amount = data.Amount * -1m;
            var clientId = data.ClientId;

            _clientCreditsRepository.Delete(data);

            await _clientCreditsRepository.SaveChangesAsync();

            var client = await _clientsRepository.SingleOrDefaultAsync(c => c.Id == clientId);
            client.MustNotNull(SharedResources.DataWasNotFound);

            // Example: a balance of 100 with a deleted +40 credit gives 100 + (-40) = 60.
            client.CreditAmount += amount;

            _clientsRepository.Update(client);

            await _clientsRepository.SaveChangesAsync();
        }
    }
}
