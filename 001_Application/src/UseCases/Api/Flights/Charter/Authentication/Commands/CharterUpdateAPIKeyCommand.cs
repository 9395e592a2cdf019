/*
 * Marker request that triggers an API key refresh for CharterWS providers.
 */
using Application.Contracts.Application.Abstractions.Api;
using Domain.Enums;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Authentication.Commands
{
    class CharterUpdateAPIKeyCommand : IRequest<Unit>, IUpdateProviderApiKey
    {
        public ProviderType ProviderType => ProviderType.CharterWS;
    }
}
