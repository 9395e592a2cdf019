/*
 * Deletes a batch of clients and every user attached to them, inside one read-committed
 * transaction run by the transaction handler. It first deletes the users whose ClientId is in the
 * list, then the clients whose Id is in it. Each deletion is followed by its own save.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Clients.Commands;
using MediatR;
using System.Data;

namespace Application.UseCases.Panel.Partners.Clients.Handlers.Commands
{
    public class DeleteClientsCommandHandler : IRequestHandler<DeleteClientsCommand, SysResult>
    {
        #region Fields

        private readonly Contracts.Persistence.Shared.IRepository<Domain.Models.Partners.ClientsModel> _clientRepository;
        private readonly Contracts.Persistence.Shared.IRepository<Domain.Models.Identities.UsersModel> _userRepository;
        private readonly ITransactionHandler _transactionHandler;

        #endregion

        #region Constructor

        public DeleteClientsCommandHandler(ITransactionHandler transactionHandler,
            Contracts.Persistence.Shared.IRepository<Domain.Models.Partners.ClientsModel> clientRepository,
            Contracts.Persistence.Shared.IRepository<Domain.Models.Identities.UsersModel> userRepository)
        {
            _transactionHandler = transactionHandler;
            _clientRepository = clientRepository;
            _userRepository = userRepository;
        }


        #endregion

        #region Methods

        public async Task<SysResult> Handle(DeleteClientsCommand request, CancellationToken cancellationToken)
        {

            await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
            {
                // Users are removed before clients, so that no user row is left pointing at a
                // client that is being deleted.
                _userRepository.Delete(c => request.Request.Select(d => d.Id).Contains(c.ClientId));
                await _userRepository.SaveChangesAsync();
                _clientRepository.Delete(c => request.Request.Select(d => d.Id).Contains(c.Id));
                await _clientRepository.SaveChangesAsync();
            });

            // An empty list, or ids that match no rows, deletes nothing and still reports success.
            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyDeleted
            };
        }
        #endregion
    }
}
