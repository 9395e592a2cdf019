/*
 * Refreshes the stored token of each active Charter118WS provider record. It loads those records,
 * logs in with each record's own username and password, and on success stores the returned token
 * and the UTC time it was received on the same record. Providers are processed one after another,
 * and each save happens right away, so one provider's failure affects only that provider.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Infrastructure.Api.Flights.Charter118;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Flights.Charter118.Authentication.Request;
using Application.UseCases.Api.Flights.Charter118.Authentication.Commands;
using Domain.Models.Partners;
using MediatR;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.Charter118.Authentication.Handlers.Commands
{
    class Charter118UpdateAPIKeyCommandHandler : IRequestHandler<Charter118UpdateAPIKeyCommand, Unit>
    {
        private readonly IRepository<ProvidersModel> _Charter118ProvidersRepository;
        private readonly ICharter118AuthenticationRestClient _charter118AuthenticationRestClient;
        private readonly IProviderAuthenticationExceptionLogger _providerAuthenticationExceptionLogger;

        public Charter118UpdateAPIKeyCommandHandler(
            IRepository<ProvidersModel> providersRepository,
            ICharter118AuthenticationRestClient charter118AuthenticationRestClient,
            IProviderAuthenticationExceptionLogger providerAuthenticationExceptionLogger)
        {
            _Charter118ProvidersRepository = providersRepository;
            _charter118AuthenticationRestClient = charter118AuthenticationRestClient;
            _providerAuthenticationExceptionLogger = providerAuthenticationExceptionLogger;
        }


        public async Task<Unit> Handle(Charter118UpdateAPIKeyCommand request, CancellationToken cancellationToken)
        {
            // The ProviderType navigation is loaded with each record; inactive providers are
            // skipped.
            var charter118Providers = await _Charter118ProvidersRepository.GetWhereAsync(c => c.ProviderTypeId == (short)Domain.Enums.ProviderType.Charter118WS && c.IsActive, c => c.ProviderType);

            foreach (var charter118Provider in charter118Providers)
            {
                // The try is inside the loop, so an exception for one provider is logged and the
                // loop continues with the next.
                try
                {
                    // The record's Username goes into the userPass field of the login body.
                    var inputModel = new Charter118LoginRequestDTOModel
                    {
                        userPass = charter118Provider.Username,
                        password = charter118Provider.Password
                    };
                    var loginResponse = await _charter118AuthenticationRestClient.SendRequest(charter118Provider, inputModel);
                    // A failed login leaves the previous APIKey and timestamp in place without
                    // logging; only thrown exceptions are logged.
                    if (loginResponse.IsSuccess)
                    {
                        charter118Provider.APIKey = loginResponse.Response.Data.Token;
                        charter118Provider.LastTokenReceivedDateTime = DateTime.UtcNow;
                        _Charter118ProvidersRepository.Update(charter118Provider);

                        // Saving per provider keeps tokens already refreshed even if a later
                        // provider throws.
                        await _Charter118ProvidersRepository.SaveChangesAsync();
                    }
                }
                catch (Exception e)
                {
                    // The log entry carries the provider type and record Id, so a failure can be
                    // traced to one provider.
                    _providerAuthenticationExceptionLogger.Write(Domain.Enums.ProviderType.Charter118WS, charter118Provider.Id, e);
                }
            }

            return Unit.Value;
        }
    }
}
