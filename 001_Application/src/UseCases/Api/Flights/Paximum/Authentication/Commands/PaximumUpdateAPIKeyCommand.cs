/*
 * Command with no parameters that triggers a Paximum API key refresh. Its ProviderType always
 * reports Paximum.
 */
using Application.Contracts.Application.Abstractions.Api;
using Domain.Enums;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Authentication.Commands
{
    public class PaximumUpdateAPIKeyCommand : IRequest<Unit>, IUpdateProviderApiKey
    {
        public ProviderType ProviderType => ProviderType.Paximum;
    }
}
