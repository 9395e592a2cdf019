/*
 * Lists the client-provider links for one id, which is read as a provider id or as a client id
 * depending on ClientProviderFindBy. Each link is projected into a DTO with the client and
 * provider names, the currency ids and localized labels for the reserve and active flags. No
 * ToList is called, so the projection is returned as a deferred query. It runs only when the
 * SysResult's Value is enumerated.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Partners.ClientProviders.Queries;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Partners.ClientProviders.Handlers.Queries;

internal class GetClientProvidersListRequestHandler :
    IRequestHandler<GetClientProvidersListQuery, SysResult>
{
    private readonly IRepository<ClientProvidersModel> _repository;
    
    
    public GetClientProvidersListRequestHandler(IRepository<ClientProvidersModel> repository)
    {
        _repository = repository;
    }
    public async Task<SysResult> Handle(GetClientProvidersListQuery request, CancellationToken cancellationToken)
    { 

var query = _repository.SelectAllAsQuerable();
        
        // Only ClientProviderFindBy.ProviderId filters by provider; every other value filters
        // request.Id against ClientId.
        if (request.ClientProviderFindBy == ClientProviderFindBy.ProviderId )
        { 
            query = query.Where(c=> c.ProviderId == request.Id);
        }
        else 
        { 
            query = query.Where(c=> c.ClientId == request.Id);
        }
  
       
        // Navigation properties such as Provider and Client are read inside the projection, so
        // they are resolved when the query runs rather than loaded here.
        var data = query.Select(c=> new Application.DTOs.Panel.Partners.ClientProvidersDTOModel
        {
            Id = c.Id,
            ProviderName = c.Provider.Name,
            ClientName = c.Client.Name,
            ClientId = c.ClientId,
            ProviderId = c.ProviderId,
            IsAllowedToReserveName = c.IsAllowedToReserve == true ? Resources.Panel.SharedResources.Yes : Resources.Panel.SharedResources.No,
            IsAllowedToReserve = c.IsAllowedToReserve,
            IsActive = c.IsActive,
            ClientCurrencyId = c.Client.CurrencyId ,
            ProviderCurrencyId = c.Provider.IsMultiCurrency ? -1 : c.Provider.CurrencyId ,
            IsActiveName = c.IsActive == true ? Resources.Panel.SharedResources.Active : Resources.Panel.SharedResources.Deactive
        });
        return new SysResult() { IsSuccess = true,Value=data, Message = Resources.Panel.SharedResources.InformationFetchedSuccessfully };


    } 
}
