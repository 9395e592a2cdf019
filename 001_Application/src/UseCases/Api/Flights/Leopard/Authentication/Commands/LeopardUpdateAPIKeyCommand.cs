/*
 * Marks a request to refresh Leopard API keys. Its provider type is fixed to Leopard, and it holds
 * no other data.
 */
using Application.Contracts.Application.Abstractions.Api;
using Domain.Enums;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Authentication.Commands
{
    public class LeopardUpdateAPIKeyCommand : IRequest<Unit>, IUpdateProviderApiKey
	{
		public ProviderType ProviderType { get => ProviderType.Leopard; }
	}
}
