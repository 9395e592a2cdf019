/*
 * Edits an existing provider and then publishes change notifications. It loads the provider
 * together with its ProviderType and rejects a name already used by another provider. It copies
 * the editable fields and decides active route sync from the type's support flag, then saves.
 * After saving it always publishes a ClientProviderUpdatedEvent, and it also publishes a
 * ProviderUpdatedEvent when the route-sync flag has changed. IsActive, CurrencyId, IsMultiCurrency
 * and ProviderTypeId are never changed here.
 */
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.ClientProviders.Events;
using Application.UseCases.Panel.Partners.Providers.Commands;
using Application.UseCases.Panel.Partners.Providers.Events;
using Domain.Models.Partners;
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Partners.Providers.Handlers.Commands
{
    public class UpdateProvidersCommandHandler : IRequestHandler<UpdateProvidersCommand, SysResult>
    {
        private readonly IRepository<ProvidersModel> _repository;
        private readonly IMediator _mediator;

        public UpdateProvidersCommandHandler(IRepository<ProvidersModel> repository, IMediator mediator)
        {
            _repository = repository;
            _mediator = mediator;
        }

        public async Task<SysResult> Handle(UpdateProvidersCommand inputParams, CancellationToken cancellationToken)
        {
            // ProviderType is included because the route-sync decision below reads
            // ProviderType.IsSupportActiveRouteSync.
            var data = await _repository.SingleOrDefaultAsync(c => c.Id == inputParams.Request.Id, c => c.ProviderType);

            if (data == null)
                throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);

            // The provider's own row is excluded, so it can be saved under its current name while
            // another provider's name is still rejected.
            if (await _repository.FirstOrDefaultAsync(c => c.Id != inputParams.Request.Id && c.Name == inputParams.Request.Name) != null)
                throw new BusinessLogicErrorException(string.Format(SharedResources.ItemIsAlreadyRegistered, SharedResources.Name));

            data.Name = inputParams.Request.Name;
            data.AgencyCode = inputParams.Request.AgencyCode;
            data.APIKey = inputParams.Request.APIKey;
            data.IsAllowedToReserve = inputParams.Request.IsAllowedToReserve.ToBoolean();
            data.Username = inputParams.Request.Username;
            data.Password = inputParams.Request.Password;
            data.Comment = inputParams.Request.Comment;
            data.ModUserId = inputParams.CurrentUserId;
            data.ModDateTime = DateTime.UtcNow;
            data.URL = inputParams.Request.URL;

            // The old value is captured before it is overwritten; the comparison after the save
            // depends on it.
            var previousHasActiveRouteSync = data.HasActiveRouteSync;
            // Sync is only honoured for types that support it; for any other type it is forced off
            // whatever the request says. Example: the type does not support sync, the stored value
            // is true and the request says true, so the result is false and the flag counts as
            // changed.
            if (data.ProviderType.IsSupportActiveRouteSync)
                data.HasActiveRouteSync = inputParams.Request.HasActiveRouteSync.ToBoolean();
            else
                data.HasActiveRouteSync = false;

            // The save happens before publishing, so event handlers work against the persisted
            // values.
            _repository.Update(data);
            await _repository.SaveChangesAsync();

            // This is published on every successful edit, with both token refresh and client
            // parameter updates requested.
            await _mediator.Publish(new ClientProviderUpdatedEvent()
            {
                ProviderId = data.Id,
                IsExecuteProviderTokenUpdater = true,
                IsExecuteUpdateClientParameters = true
            });

            // Example: the stored value was false and the new value is true, so the event carries
            // true and its handler runs the active-route update. If the value is true both before
            // and after, no ProviderUpdatedEvent is sent.
            if (previousHasActiveRouteSync != data.HasActiveRouteSync)
            {
                await _mediator.Publish(new ProviderUpdatedEvent()
                {
                    ProviderId = data.Id,
                    HasActiveRouteSync = data.HasActiveRouteSync,
                    CurrentUserId = inputParams.CurrentUserId
                });
            }

            return new SysResult()
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyEdited
            };
        }
    }
}
