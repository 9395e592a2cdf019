/*
 * Gets the calling client's id from the client-id claim of the request's user. It throws if there
 * is no request, the claim is missing, or the value is not numeric.
 */
using Application.Contracts.Application.Identities.Api;
using Infrastructure.Identities;

namespace Api.Identities;

public class CurrentClientUserContext : ICurrentClientUserContext
{
    private readonly IHttpContextAccessor _httpContextAccessor;

    public CurrentClientUserContext(IHttpContextAccessor httpContextAccessor)
    {
        _httpContextAccessor = httpContextAccessor;
    }

    public int GetClientId() => Convert.ToInt32(_httpContextAccessor.HttpContext.User.FindFirst(ClientJwtTokenGenerator.ClientIdClaimType).Value);
}
