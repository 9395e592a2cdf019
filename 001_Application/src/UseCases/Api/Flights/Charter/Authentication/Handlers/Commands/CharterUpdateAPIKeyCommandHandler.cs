/*
 * Refreshes the stored access token of each active CharterWS provider record. It loads those
 * records, logs in to the provider with each record's own agency code, username and password, and
 * on success writes the new token and the UTC time it was received back to the same record. Each
 * provider is handled independently, so one provider's failure does not stop the others.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Infrastructure.Api.Flights.Charter;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Flights.Charter.Authentication.Login;
using Application.UseCases.Api.Flights.Charter.Authentication.Commands;
using Domain.Models.Partners;
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.Charter.Authentication.Handlers.Commands
{
    class CharterUpdateAPIKeyCommandHandler : IRequestHandler<CharterUpdateAPIKeyCommand, Unit>
    {
        private readonly IRepository<ProvidersModel> _repository;
        private readonly ICharterAuthenticationRestClient _charterAuthenticationRestClient;
        private readonly IProviderAuthenticationExceptionLogger _providerAuthenticationExceptionLogger;

        public CharterUpdateAPIKeyCommandHandler(
            IRepository<ProvidersModel> repository,
            ICharterAuthenticationRestClient charterAuthenticationRestClient,
            IProviderAuthenticationExceptionLogger providerAuthenticationExceptionLogger)
        {
            _repository = repository;
            _charterAuthenticationRestClient = charterAuthenticationRestClient;
            _providerAuthenticationExceptionLogger = providerAuthenticationExceptionLogger;
        }


        public async Task<Unit> Handle(CharterUpdateAPIKeyCommand request, CancellationToken cancellationToken)
        {
            // The ProviderType navigation is loaded with each record; inactive providers are
            // skipped.
            var charterProviders = await _repository.GetWhereAsync(c => c.ProviderTypeId == (short)Domain.Enums.ProviderType.CharterWS && c.IsActive, c => c.ProviderType);

            foreach (var charterProvider in charterProviders)
            {
                // The try is inside the loop, so an exception for one provider is logged and the
                // loop moves on to the next.
                try
                {
                    var inputModel = new CharterLoginRequestDTOModel
                    {
                        AgencyCode = charterProvider.AgencyCode,
                        Username = charterProvider.Username,
                        Password = charterProvider.Password
                    };
                    var loginResponse = await _charterAuthenticationRestClient.SendRequest(charterProvider, inputModel);
                    // An unsuccessful login leaves the old APIKey and timestamp untouched and is
                    // not logged; only exceptions reach the logger.
                    if (loginResponse.IsSuccess)
                    {
                        charterProvider.APIKey = loginResponse.Response.Result.AccessToken;
                        charterProvider.LastTokenReceivedDateTime = DateTime.UtcNow;
                        _repository.Update(charterProvider);

                        // Saving inside the loop persists each refreshed token at once, so earlier
                        // successes are kept even if a later provider throws.
                        await _repository.SaveChangesAsync();
                    }

                }
                catch (Exception e)
                {
                    // The log entry records the provider type and the record Id, so a failed
                    // refresh can be traced to one provider.
                    _providerAuthenticationExceptionLogger.Write(Domain.Enums.ProviderType.CharterWS, charterProvider.Id, e);
                }
            }

            return Unit.Value;
        }
    }

}
