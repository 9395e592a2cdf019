/*
 * Parameterless MediatR command that triggers a token refresh, and its fixed ProviderType tells
 * the exception logger which provider family failed.
 */
using Application.Contracts.Application.Abstractions.Api;
using Domain.Enums;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Authentication.Commands
{
    public class TravelistUpdateAPIKeyCommand : IRequest<Unit>, IUpdateProviderApiKey
    {
        public ProviderType ProviderType => ProviderType.Travelist;
    }
}
