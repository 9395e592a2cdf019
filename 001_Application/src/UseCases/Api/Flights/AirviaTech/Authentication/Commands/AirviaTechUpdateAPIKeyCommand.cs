/*
 * A MediatR command with no input data that reports the AIRVIATECH provider type through
 * IUpdateProviderApiKey.
 */
using Application.Contracts.Application.Abstractions.Api;
using Domain.Enums;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Authentication.Commands
{
    public class AirviaTechUpdateAPIKeyCommand
        : IRequest<Unit>, IUpdateProviderApiKey
    {
        public ProviderType ProviderType => ProviderType.AIRVIATECH;
    }
}
