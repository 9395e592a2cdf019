/*
 * Refreshes the stored API token of each active Leopard provider record. Handle loads the records
 * and asks the Leopard authentication client for a token, using each record's username and
 * password. On success it writes the token and the UTC receipt time back through the repository.
 * An exception for one provider is logged with that provider's id, and the loop moves on to the
 * next record.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Infrastructure.Api.Flights.Leopard;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Flights.Leopard.Authentication;
using Application.UseCases.Api.Flights.Leopard.Authentication.Commands;
using Domain.Enums;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Authentication.Handlers.Commands
{
    class LeopardUpdateAPIKeyCommandHandler : IRequestHandler<LeopardUpdateAPIKeyCommand, Unit>
    {
		private readonly IRepository<ProvidersModel> _leopardProvidersRepository;
		private readonly ILeopardAuthenticationRestClient _leopardAuthenticationRestClient;
		private readonly IProviderAuthenticationExceptionLogger _providerAuthenticationExceptionLogger;

		public LeopardUpdateAPIKeyCommandHandler(IRepository<ProvidersModel> providersRepository,
												  ILeopardAuthenticationRestClient leopardAuthenticationRestClient,
												  IProviderAuthenticationExceptionLogger providerAuthenticationExceptionLogger)
		{
			_leopardProvidersRepository = providersRepository;
			_leopardAuthenticationRestClient = leopardAuthenticationRestClient;
			_providerAuthenticationExceptionLogger = providerAuthenticationExceptionLogger;
		}

		public async Task<Unit> Handle(LeopardUpdateAPIKeyCommand request, CancellationToken cancellationToken)
		{

			// Only rows with the Leopard provider type id and IsActive true are loaded, along with
			// a ProviderType selector. An empty result makes Handle return Unit at once, with no
			// client calls.
			var leopardProviders = await _leopardProvidersRepository.GetWhereAsync(c => c.ProviderTypeId == (int)ProviderType.Leopard && c.IsActive == true
																						, c => c.ProviderType);
			foreach (var leopardProvider in leopardProviders)
			{
				try
				{
					LeopardGetTokenRequestDTOModel model = new LeopardGetTokenRequestDTOModel()
					{
						Email = leopardProvider.Username,
						Password = leopardProvider.Password,

					};
					var apiResult = await _leopardAuthenticationRestClient.SendRequest(leopardProvider, model);
					// A call that fails without throwing leaves the stored key unchanged and
					// writes no log entry.
					if (apiResult.IsSuccess)
					{
						leopardProvider.APIKey = apiResult.Response.Data.JWToken;
						leopardProvider.LastTokenReceivedDateTime = DateTime.UtcNow;
						_leopardProvidersRepository.Update(leopardProvider);
						// Saving inside the loop commits each provider's token on its own, so a
						// later exception does not undo the tokens already saved.
						await _leopardProvidersRepository.SaveChangesAsync();
					}

				}
				catch (Exception ex)
				{
					// Any exception thrown while building the request, calling the client or
					// saving is caught here. This lets the remaining providers still be processed.
					_providerAuthenticationExceptionLogger.Write(ProviderType.Leopard, leopardProvider.Id, ex);
				}
			}
			return Unit.Value;
		}
	}
}
