/*
 * Marker request that triggers an API key refresh for Charter118WS providers.
 */
using Application.Contracts.Application.Abstractions.Api;
using Domain.Enums;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter118.Authentication.Commands
{
    public class Charter118UpdateAPIKeyCommand : IRequest<Unit>, IUpdateProviderApiKey
    {
        public ProviderType ProviderType => ProviderType.Charter118WS;
    }
}
