/*
 * Refreshes the stored API tokens for each active Paximum provider record. Each provider logs in
 * with its own agency code, username and password. When the response succeeds, the returned token
 * and the current UTC time are written back and saved at once. An exception is logged against that
 * provider's Id and the loop moves on. An unsuccessful response that throws nothing leaves the
 * record unchanged and is not logged.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Infrastructure.Api.Flights.Paximum;
using Application.Contracts.Persistence.Shared;
using Application.UseCases.Api.Flights.Paximum.Authentication.Commands;
using Domain.Enums;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Authentication.Handlers.Commands
{
    internal class PaximumUpdateAPIKeyCommandHandler : IRequestHandler<PaximumUpdateAPIKeyCommand, Unit>
    {
        private readonly IRepository<ProvidersModel> _paximumProvidersRepository;
        private readonly IPaximumAuthenticationRestClient _paximumAuthenticationRestClient;
        private readonly IProviderAuthenticationExceptionLogger _providerAuthenticationExceptionLogger;

        public PaximumUpdateAPIKeyCommandHandler(IRepository<ProvidersModel> providersRepository, IPaximumAuthenticationRestClient paximumAuthenticationRestClient, IProviderAuthenticationExceptionLogger providerAuthenticationExceptionLogger)
        {
            _paximumProvidersRepository = providersRepository;
            _paximumAuthenticationRestClient = paximumAuthenticationRestClient;
            _providerAuthenticationExceptionLogger = providerAuthenticationExceptionLogger;
        }

        public async Task<Unit> Handle(PaximumUpdateAPIKeyCommand request, CancellationToken cancellationToken)
        {
            // Filters on both the Paximum type id and IsActive, and loads the ProviderType
            // navigation with each record.
            var providers = await _paximumProvidersRepository.GetWhereAsync(x => x.ProviderTypeId == (int)ProviderType.Paximum && x.IsActive == true, x => x.ProviderType);

            foreach (var paximumProvider in providers)
            {
                // The try sits inside the loop, so a failed login or save for one provider does
                // not stop the others.
                try
                {
                    var requestDTO = new DTOs.Api.Flights.Paximum.Authentication.PaximumLoginRequestDTOModel
                    {
                        Agency = paximumProvider.AgencyCode,
                        User = paximumProvider.Username,
                        Password = paximumProvider.Password
                    };

                    var apiResponse = await _paximumAuthenticationRestClient.SendRequest(paximumProvider, requestDTO);

                    if (apiResponse.IsSuccess)
                    {
                        paximumProvider.APIKey = apiResponse.Response.Body.Token;
                        paximumProvider.LastTokenReceivedDateTime = DateTime.UtcNow;

                        // Saving per provider, rather than once after the loop, keeps tokens
                        // already stored even if a later provider throws.
                        _paximumProvidersRepository.Update(paximumProvider);
                        await _paximumProvidersRepository.SaveChangesAsync();
                    }
                }
                catch (Exception ex)
                {
                    _providerAuthenticationExceptionLogger.Write(ProviderType.Paximum, paximumProvider.Id, ex);
                }
            }

            return Unit.Value;
        }
    }
}
