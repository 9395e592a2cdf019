/*
 * Refreshes the stored access token for each active AirviaTech provider record. It loads the
 * matching providers from the repository and asks the authentication client for a token using each
 * record's stored credentials. On success it writes the token and the current UTC time back to
 * that record and saves it at once. A provider that throws is logged and skipped, so one failing
 * account does not stop the rest.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Infrastructure.Api.Flights.AirviaTech;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Flights.AirviaTech.Authentication;
using Application.UseCases.Api.Flights.AirviaTech.Authentication.Commands;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Authentication.Handlers.Commands
{
    internal class AirviaTechUpdateAPIKeyCommandHandler
        : IRequestHandler<AirviaTechUpdateAPIKeyCommand, Unit>
    {
        private readonly IRepository<ProvidersModel> _airviaTechProvidersRepository;
        private readonly IAirviaTechAuthenticationRestClient _airviaTechAuthenticationRestClient;
        private readonly IProviderAuthenticationExceptionLogger _providerAuthenticationExceptionLogger;

        public AirviaTechUpdateAPIKeyCommandHandler(
            IRepository<ProvidersModel> providersRepository
            , IAirviaTechAuthenticationRestClient airviaTechAuthenticationRestClient
            , IProviderAuthenticationExceptionLogger providerAuthenticationExceptionLogger
            )
        {
            _airviaTechProvidersRepository = providersRepository;
            _airviaTechAuthenticationRestClient = airviaTechAuthenticationRestClient;
            _providerAuthenticationExceptionLogger = providerAuthenticationExceptionLogger;
        }

        public async Task<Unit> Handle(AirviaTechUpdateAPIKeyCommand request, CancellationToken cancellationToken)
        {
            // The filter keeps only active records of the AirviaTech provider type. The provider
            // type navigation is loaded with the records. If no rows match, the loop does nothing.
            var airviaTechs = await _airviaTechProvidersRepository.GetWhereAsync(c => c.ProviderTypeId == (int)Domain.Enums.ProviderType.AirviaTech && c.IsActive, c => c.ProviderType);

            foreach (var airviaTechProvider in airviaTechs)
            {
                try
                {
                    // The stored Username and Password act as the client credentials, and the
                    // language is fixed to TR.
                    var tokenRequest = new AirviaTechGetTokenRequestDTOModel()
                    {
                        clientId = airviaTechProvider.Username,
                        clientSecret = airviaTechProvider.Password,
                        languageCode = "TR"
                    };

                    var tokenResponse = await _airviaTechAuthenticationRestClient.SendRequest(airviaTechProvider, tokenRequest);

                    // An unsuccessful response that does not throw leaves the record unchanged and
                    // is not logged. The saved APIKey and timestamp then stay as they were.
                    if (tokenResponse.IsSuccess)
                    {
                        airviaTechProvider.APIKey = tokenResponse.Response.accessToken;
                        airviaTechProvider.LastTokenReceivedDateTime = DateTime.UtcNow;
                        _airviaTechProvidersRepository.Update(airviaTechProvider);
                        await _airviaTechProvidersRepository.SaveChangesAsync();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the token call or the save is logged against this
                    // provider's Id. The loop then continues, and records saved earlier in the
                    // loop stay saved.
                    _providerAuthenticationExceptionLogger.Write(Domain.Enums.ProviderType.AIRVIATECH, airviaTechProvider.Id, ex);
                }
            }

            return Unit.Value;
        }
    }
}
