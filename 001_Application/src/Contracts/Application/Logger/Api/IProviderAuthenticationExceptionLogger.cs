/*
 * Contract for recording an exception raised while authenticating with a given provider.
 */
using Domain.Enums;
using System;

namespace Application.Contracts.Application.Logger.Api
{
    public interface IProviderAuthenticationExceptionLogger
    {
        void Write(ProviderType providerType, int providerId, Exception exception);
    }
}
