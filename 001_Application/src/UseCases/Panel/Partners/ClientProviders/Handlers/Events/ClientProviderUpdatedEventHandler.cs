/*
 * Runs the follow-up work after a client-provider link changes. It loads the provider named in the
 * event, whether or not any flag is set. If the token flag is set, it refreshes API keys for that
 * provider's type only. If the parameters flag is set, it then sends the client-parameter update
 * request. The key refresh always comes before the parameter request when both run.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Contracts.Infrastructure.Panel;
using Application.Contracts.Persistence.Shared;
using Application.UseCases.Panel.Partners.ClientProviders.Events;
using Domain.Enums;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Partners.ClientProviders.Handlers.Events;

    public class ClientProviderUpdatedEventHandler : 
    INotificationHandler<ClientProviderUpdatedEvent>
{
    private readonly IUpdateClientParametersRestClient _updateClientParametersRestClient;
    private readonly IUpdateProvidersApiKeyService _updateProvidersApiKeyService;
    private readonly IRepository<ProvidersModel> _providersRepository;

    public ClientProviderUpdatedEventHandler(
        IUpdateClientParametersRestClient updateClientParametersRestClient,
        IUpdateProvidersApiKeyService updateProvidersApiKeyService,
        IRepository<ProvidersModel> providersRepository
    )
    {
        _updateClientParametersRestClient = updateClientParametersRestClient;
        _updateProvidersApiKeyService = updateProvidersApiKeyService;
        _providersRepository = providersRepository;
    }

    public async Task Handle(ClientProviderUpdatedEvent inputParams, CancellationToken cancellationToken)
    { 
        // ProviderTypeId is cast straight to the ProviderType enum, so its stored values must
        // match the enum's members.
        var provider = await _providersRepository.SingleOrDefaultAsync(c => c.Id == inputParams.ProviderId);
        
        if (inputParams.IsExecuteProviderTokenUpdater)
        {
            // A one-item list limits the key refresh to the type of this provider.
            await _updateProvidersApiKeyService.ExecuteAsync(new List<ProviderType>()
            {
                (ProviderType)provider.ProviderTypeId
            });
        }

        if (inputParams.IsExecuteUpdateClientParameters)
        {
            // The request takes no arguments, so nothing from the event reaches the server through
            // this call.
            await _updateClientParametersRestClient.SendRequestToServer();
        }
    }
}
