/*
 * Loads one provider together with its provider type and copies the fields needed to fetch its
 * active routes into a DTO. When no provider matches the id, the DTO comes back with only
 * ProviderId filled in, so the caller gets an object either way.
 */
using MediatR;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Domain.Models.Partners;

namespace Application.UseCases.Panel.Partners.Providers.Handlers.Queries
{
    public class GetProviderInfoForActiveRoutesQueryHandler : IRequestHandler<GetProviderInfoForActiveRoutesQuery, ProviderInfoForActiveRoutesDTOModel>
    {
        private readonly IRepository<ProvidersModel> _providersRepository;

        public GetProviderInfoForActiveRoutesQueryHandler
        (
            IRepository<ProvidersModel> providersRepository
        )
        {
            _providersRepository = providersRepository;
        }

        public async Task<ProviderInfoForActiveRoutesDTOModel> Handle(GetProviderInfoForActiveRoutesQuery request, CancellationToken cancellationToken)
        {
            // The second argument names ProviderType for loading with the provider, because the
            // sync flag below reads from it.
            var provider = await _providersRepository.SingleOrDefaultAsync(c => c.Id == request.ProviderId, c => c.ProviderType);

            var providerInfoDto = new ProviderInfoForActiveRoutesDTOModel
            {
                ProviderId = request.ProviderId
            };

            // On a miss, every other field keeps whatever default the DTO gives it.
            if (provider is null)
                return providerInfoDto;

            // Sync is on only when the provider has it switched on and its type supports it. For
            // example, true on the provider but false on the type gives false.
            providerInfoDto.HasActiveRouteSync = provider.HasActiveRouteSync && provider.ProviderType.IsSupportActiveRouteSync;
            providerInfoDto.IsActive = provider.IsActive;
            providerInfoDto.Url = provider.URL;
            providerInfoDto.Username = provider.Username;
            providerInfoDto.Password = provider.Password;
            // The enum is cast straight from ProviderTypeId, so the stored ids must match the
            // numeric values of ProviderType.
            providerInfoDto.ProviderType = (Domain.Enums.ProviderType)provider.ProviderTypeId;
            providerInfoDto.AgencyCode = provider.AgencyCode;
            providerInfoDto.ApiKey = provider.APIKey;
            providerInfoDto.ProviderName = provider.Name;

            return providerInfoDto;
        }
    }
}
