/*
 * Contract that runs an API key update for a list of provider types.
 */
using Domain.Enums;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Api.SystemServices
{
    public interface IUpdateProvidersApiKeyService
    {
        public Task ExecuteAsync(List<ProviderType> providerTypes);
    }
}
