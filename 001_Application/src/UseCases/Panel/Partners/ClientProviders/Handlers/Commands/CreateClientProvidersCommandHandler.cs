/*
 * Links a provider to a client and tells the rest of the system about the new link. A pair of
 * client and provider that already exists is rejected with a BusinessLogicErrorException.
 * Otherwise a new link is saved as active and allowed to reserve. After the save, a
 * ClientProviderUpdatedEvent is published with both follow-up flags set. The event handler then
 * refreshes the provider's API key and pushes client parameters to the server.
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

public class CreateClientProvidersCommandHandler : IRequestHandler<CreateClientProvidersCommand, SysResult>
{
    private readonly IMediator _mediator;
    private readonly IRepository<ClientProvidersModel> _repository;

    public CreateClientProvidersCommandHandler(IRepository<ClientProvidersModel> repository,
        IMediator mediator)
    {
        _repository = repository;
        _mediator = mediator;
    }

    public async Task<SysResult> Handle(CreateClientProvidersCommand request, CancellationToken cancellationToken)
    {
        // Uniqueness is by the ClientId and ProviderId pair, so one provider can be linked to many
        // clients, but only once to each.
        var exists = (await _repository.FirstOrDefaultAsync(c => c.ClientId == request.viewModel.ClientId && c.ProviderId == request.viewModel.ProviderId) != null);

        if (exists)
        {
            throw new BusinessLogicErrorException(Resources.Panel.SharedResources.ThisEntityHasAlreadyBeenAddedToTheSystem);
        }
        var model = new ClientProvidersModel()
        {
            ClientId = request.viewModel.ClientId,
            ProviderId = request.viewModel.ProviderId,
            IsAllowedToReserve = true,
            IsActive = true
        };
        // The modifying user and the registration time, in UTC, are set here rather than taken
        // from the view model.
        model.ModUserId = request.CurrentUserId;
        model.RegDateTime = DateTime.UtcNow;
        await _repository.AddAsync(model);
        await _repository.SaveChangesAsync();


        // Publishing comes after SaveChangesAsync, so the event handlers run only once the new
        // link is stored.
        await _mediator.Publish(new ClientProviderUpdatedEvent()
        {
            ProviderId = model.ProviderId,
            IsExecuteProviderTokenUpdater = true,
            IsExecuteUpdateClientParameters = true
        });

        return new SysResult() { IsSuccess = true, Message = Resources.Panel.SharedResources.InformationWasSuccessfullyRecorded };
    }
}
