/*
 * Flips a provider's IsActive flag, saves the change, then publishes a ClientProviderUpdatedEvent
 * so client-provider handlers can react to the new state. The lookup, toggle, save and publish run
 * in that order, so handlers only run after the new value is stored.
 */
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.ClientProviders.Events;
using Application.UseCases.Panel.Partners.Providers.Commands;
using Domain.Models.Partners;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Partners.Providers.Handlers.Commands
{
    public class ChangeProviderActiveStatusCommandHandler : IRequestHandler<ChangeProviderActiveStatusCommand, SysResult>
    {
        private readonly IRepository<ProvidersModel> _providersRepository;
        private readonly IMediator _mediator;

        public ChangeProviderActiveStatusCommandHandler(IRepository<ProvidersModel> providersRepository, IMediator mediator)
        {
            _providersRepository = providersRepository;
            _mediator = mediator;
        }

        public async Task<SysResult> Handle(ChangeProviderActiveStatusCommand request, CancellationToken cancellationToken)
        {
            // A missing id gives null here and becomes a business-logic error, so no event is
            // published for an unknown provider.
            var localResult = await _providersRepository.SingleOrDefaultAsync(c => c.Id == request.Id);

            if (localResult == null)
                throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);

            // Each call inverts the stored value, so two identical requests leave the provider as
            // it was.
            localResult.IsActive = !localResult.IsActive;
            _providersRepository.Update(localResult);
            await _providersRepository.SaveChangesAsync();

            // The token updater is requested only when the provider has just become active; for
            // example, true becomes false, IsActive is now false, and
            // IsExecuteProviderTokenUpdater is false. Client parameter updates are requested on
            // every toggle.
            await _mediator.Publish(new ClientProviderUpdatedEvent()
            {
                ProviderId = localResult.Id,
                IsExecuteProviderTokenUpdater = localResult.IsActive,
                IsExecuteUpdateClientParameters = true
            });

            return new SysResult()
            {
                IsSuccess = true,
                Message = SharedResources.OperationDoneSuccessfully
            };
        }
    }
}
