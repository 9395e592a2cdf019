/*
 * Refreshes the stored API token of each matching provider row by logging in with that row's saved
 * username and password. The handler loads the providers first and then works through them one at
 * a time. For each row it builds a login DTO and calls the authentication REST client. On success
 * it writes the returned token and a UTC timestamp back through the same repository. Each provider
 * is saved on its own, and an exception is logged with the provider id instead of being rethrown,
 * so one failing account does not stop the rest.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Infrastructure.Api.Flights.Travelist;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Flights.Travelist.Authentication.Login;
using Application.UseCases.Api.Flights.Travelist.Authentication.Commands;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Authentication.Handlers.Commands
{
    class TravelistUpdateAPIKeyCommandHandler : IRequestHandler<TravelistUpdateAPIKeyCommand, Unit>
    {
        private readonly IRepository<ProvidersModel> _travelistProvidersRepository;
        private readonly ITravelistAuthenticationRestClient _travelistAuthenticationRestClient;
        private readonly IProviderAuthenticationExceptionLogger _providerAuthenticationExceptionLogger;

        public TravelistUpdateAPIKeyCommandHandler(IRepository<ProvidersModel> providersRepository, ITravelistAuthenticationRestClient travelistAuthenticationRestClient, IProviderAuthenticationExceptionLogger providerAuthenticationExceptionLogger)
        {
            _travelistProvidersRepository = providersRepository;
            _travelistAuthenticationRestClient = travelistAuthenticationRestClient;
            _providerAuthenticationExceptionLogger = providerAuthenticationExceptionLogger;
        }

        public async Task<Unit> Handle(TravelistUpdateAPIKeyCommand request, CancellationToken cancellationToken)
        {
            // Only active providers of the Travelist type are refreshed.
            List<ProvidersModel> travelistProviders = await _travelistProvidersRepository.GetWhereAsync
                (
                    c => c.ProviderTypeId == (int)Domain.Enums.ProviderType.Travelist && c.IsActive == true,
                    c => c.ProviderType
                );

            foreach (ProvidersModel travelistProvider in travelistProviders)
            {
                // The try covers a single provider, so an exception from the client call or the
                // save is caught here and the loop moves on to the next row.
                try
                {
                    var loginRequest = new TravelistLoginRequestDTOModel
                    {
                        email = travelistProvider.Username,
                        password = travelistProvider.Password,
                    };

                    var apiResponse = await _travelistAuthenticationRestClient.SendRequest(travelistProvider, loginRequest);
                    // A response with IsSuccess false is neither saved nor logged, and the row
                    // keeps its previous APIKey and timestamp.
                    if (apiResponse.IsSuccess)
                    {
                        travelistProvider.APIKey = apiResponse.Response.data.token;
                        travelistProvider.LastTokenReceivedDateTime = DateTime.UtcNow;
                        _travelistProvidersRepository.Update(travelistProvider);
                        // Saving inside the loop commits each refreshed token at once, so tokens
                        // already stored stay in place if a later provider throws.
                        await _travelistProvidersRepository.SaveChangesAsync();
                    }
                }
                catch (Exception ex)
                {
                    _providerAuthenticationExceptionLogger.Write(request.ProviderType, travelistProvider.Id, ex);
                }
            }

            return Unit.Value;
        }
    }
}
