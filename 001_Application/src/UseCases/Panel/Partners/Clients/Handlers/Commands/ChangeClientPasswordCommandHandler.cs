/*
 * Sets a new API password for one client. The client row is found by the UserOrClientId in the
 * request's view model, and its APIPasswordHash is replaced with the MD5 hash of the submitted
 * password. Before saving, the audit fields get the caller's id and the current UTC time. The
 * caller's id is read from the command itself, not from a user context.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Clients.Commands;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Partners.Clients.Handlers.Commands
{
    public class ChangeClientPasswordCommandHandler :
        IRequestHandler<ChangeClientPasswordCommand, SysResult>
    {
        #region Fields
        private readonly Contracts.Persistence.Shared.IRepository<Domain.Models.Partners.ClientsModel> _clientsRepository;
        #endregion

        #region Constructors
        public ChangeClientPasswordCommandHandler(
            Contracts.Persistence.Shared.IRepository<Domain.Models.Partners.ClientsModel> clientsRepository)
        {
            _clientsRepository = clientsRepository;
        }
        #endregion

        #region Methods
        public async Task<SysResult> Handle(ChangeClientPasswordCommand request, CancellationToken cancellationToken)
        {
            var entity = await _clientsRepository
                .SingleOrDefaultAsync(c => c.Id == request.viewModel.UserOrClientId);

            // The null-forgiving ! on the next line relies on this guard to handle the case where
            // no client has that id.
            entity.MustNotNull(SharedResources.DataWasNotFound);

            // Only the client's API password hash changes here; the PasswordHash of the client's
            // panel users is left as it was.
            entity!.APIPasswordHash = request.viewModel.Password.HashMD5();
            entity.ModUserId = request.CurrentUserId;
            entity.ModDateTime = DateTime.UtcNow;
            _clientsRepository.Update(entity);
            await _clientsRepository.SaveChangesAsync();
            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.PasswordChangedSuccessfully
            };
        }
        #endregion
    }
}
