/*
 * Deletes one client-provider link by Id. A missing link gives a failed SysResult with a not-found
 * message instead of an exception. After the delete is saved, a ClientProviderUpdatedEvent asks
 * only for the client-parameter update; the provider's API key is not refreshed.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Partners.ClientProviders.Commands;
using Application.UseCases.Panel.Partners.ClientProviders.Events;
using Domain.Models.Partners;
 
using MediatR;

namespace Application.UseCases.Panel.Partners.ClientProviders.Handlers.Commands;

public class DeleteClientProvidersCommandHandler : IRequestHandler<DeleteClientProvidersCommand, SysResult>
{
    private readonly IRepository<ClientProvidersModel> _repository;
    private readonly IMediator _mediator;

    public DeleteClientProvidersCommandHandler(IRepository<ClientProvidersModel> repository,
        IMediator mediator)
    {
        _repository = repository;
        _mediator = mediator;
    }

    public async Task<SysResult> Handle(DeleteClientProvidersCommand request, CancellationToken cancellationToken)
    {
        // The link is loaded first so that its ProviderId is still known for the event after the
        // row is gone.
        var clientProvider = await _repository.SingleOrDefaultAsync(x => x.Id == request.Id);
        if (clientProvider == null)
            return new SysResult() { IsSuccess = false, Message = Resources.Panel.SharedResources.DataWasNotFound };
        
        _repository.Delete(c=>c.Id == request.Id);
        

        // The delete is saved before the event is published, so the parameter update runs after
        // the link has been removed.
        await _repository.SaveChangesAsync();

        await _mediator.Publish(new ClientProviderUpdatedEvent()
        {
            ProviderId = clientProvider.ProviderId,
            IsExecuteProviderTokenUpdater = false,
            IsExecuteUpdateClientParameters = true
        });
        
        return new SysResult() { IsSuccess = true, Message = Resources.Panel.SharedResources.InformationWasSuccessfullyDeleted };
    }
}
