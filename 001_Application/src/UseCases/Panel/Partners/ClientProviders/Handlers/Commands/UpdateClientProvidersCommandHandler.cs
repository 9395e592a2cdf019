/*
 * Loads one client-provider record by Id, flips its reserve and active flags as the request asks,
 * stamps who changed it and when, and saves. If the active flag was flipped, it then publishes an
 * event with the provider's Id and new active state.
 */
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Partners.ClientProviders.Commands;
using Application.UseCases.Panel.Partners.ClientProviders.Events;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Partners.ClientProviders.Handlers.Commands;

public class UpdateClientProvidersCommandHandler : IRequestHandler<UpdateClientProvidersCommand, SysResult>
{
    private readonly IRepository<ClientProvidersModel> _repository;
    private readonly IMediator _mediator;
    public UpdateClientProvidersCommandHandler(IRepository<ClientProvidersModel> repository,
        IMediator mediator)
    {
        _repository = repository;
        _mediator = mediator;
    }

    public async Task<SysResult> Handle(UpdateClientProvidersCommand request, CancellationToken cancellationToken)
    {
        var data = await _repository.SingleOrDefaultAsync(c => c.Id == request.Id);

        if (data == null)
        {
            throw new BusinessLogicErrorException(Resources.Panel.SharedResources.DataWasNotFound);
        }

        // The modifier and time are stamped even when no flag is requested, so a request with no
        // flags still saves an audit-only change.
        data.SetModUserId(request.CurrentUserId)
            .SetModDateTimeUtcNow();
        // Each flag toggles the stored value rather than setting it, and only an explicit true
        // counts.
        if (request.IsUpdateAllowedToReserve == true)
        {
            data.IsAllowedToReserve = !data.IsAllowedToReserve;
        }

        if (request.IsUpdateIsActive == true)
        {
            data.IsActive = !data.IsActive;
        }
        _repository.Update(data);
        await _repository.SaveChangesAsync();

        // Publishing runs after the save, and IsExecuteProviderTokenUpdater is true only when the
        // record has just been activated.
        if (request.IsUpdateIsActive == true)
        {
            await _mediator.Publish(new ClientProviderUpdatedEvent()
            {
                ProviderId = data.ProviderId,
                IsExecuteProviderTokenUpdater = data.IsActive,
                IsExecuteUpdateClientParameters = true
            });
        }

        return new SysResult() { IsSuccess = true, Message = Resources.Panel.SharedResources.InformationWasSuccessfullyEdited };
    }
}
