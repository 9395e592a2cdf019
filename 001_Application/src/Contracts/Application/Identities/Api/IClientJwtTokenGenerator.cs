/*
 * Contract that turns a client id and an optional expiry into a token string.
 */
using System;

namespace Application.Contracts.Application.Identities.Api
{
    public interface IClientJwtTokenGenerator
    {
        public string Generate(int clientId, DateTime? expiresAt);
    }
}
