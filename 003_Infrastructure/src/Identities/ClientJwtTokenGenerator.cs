/*
 * Issues HMAC-SHA256 signed JWTs whose only custom claim is clientId, holding the client's id as a
 * string. The signing key comes from the configured jwtTokenKey string. expiresAt is passed
 * through unchanged as the token's expiry.
 */
using Application.Contracts.Application.Identities.Api;
using Application.Contracts.Common;
using Application.Objects.Shared;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.JsonWebTokens;
using Microsoft.IdentityModel.Tokens;
using System.Text;

namespace Infrastructure.Identities;

public class ClientJwtTokenGenerator : IClientJwtTokenGenerator, ISingleton
{
    public const string ClientIdClaimType = "clientId";
    private readonly IOptions<AppConfig> _appConfig;

    public ClientJwtTokenGenerator(IOptions<AppConfig> appConfig)
    {
        _appConfig = appConfig;
    }

    /// <summary>
    /// The key bytes are the UTF-8 bytes of the string, so any code checking these tokens must
    /// derive the key the same way. HMAC-SHA256 here needs at least 256 bits of key.
    /// </summary>
    public static SymmetricSecurityKey SigningKey(string jwtTokenKey) => new(Encoding.UTF8.GetBytes(jwtTokenKey));

    public string Generate(int clientId, DateTime? expiresAt)
    {
        return new JsonWebTokenHandler().CreateToken(new SecurityTokenDescriptor
        {
            Claims = new Dictionary<string, object> { [ClientIdClaimType] = clientId.ToString() },
            Expires = expiresAt,
            SigningCredentials = new SigningCredentials(SigningKey(_appConfig.Value.jwtTokenKey), SecurityAlgorithms.HmacSha256)
        });
    }
}
