/*
 * Authenticates an API client by username and password and returns a response that carries either
 * a bearer token or an error code and message. The supplied password is hashed with the shared MD5
 * helper, and the repository is asked for one active client whose stored username and hash both
 * match. The token generator is called only when such a client is found.
 */
using Application.Contracts.Application.Identities.Api;
using Application.DTOs.Api.Flights.System.Authentication;
using Application.UseCases.Api.Partners.ClientUsers.Queries;
using Domain.Models.Partners;
using Application.Contracts.Persistence.Shared;
using MediatR;
using Application.Extentions.Shared;
using Application.Exceptions.Api;

namespace Application.UseCases.Api.Partners.ClientUsers.Handlers.Queries;

public class GetClientUserLoginInfoQueryHandler : IRequestHandler<GetClientUserLoginInfoQuery, AuthenticationResponseDTOModel>
{
    private readonly IRepository<ClientsModel> _clientRepository;
    private readonly IClientJwtTokenGenerator _clientJwtTokenGenerator;
    public GetClientUserLoginInfoQueryHandler(IRepository<ClientsModel> clientRepository, IClientJwtTokenGenerator clientJwtTokenGenerator)
    {
        _clientRepository = clientRepository;
        _clientJwtTokenGenerator = clientJwtTokenGenerator;
    }

    public async Task<AuthenticationResponseDTOModel> Handle(GetClientUserLoginInfoQuery request, CancellationToken cancellationToken)
    {
        // A wrong password, an unknown username or an inactive account all leave client null and
        // so produce the same error response.
        var client = await _clientRepository
            .SingleOrDefaultAsync(c => c.APIUsername == request.AuthenticationRequest.Username && c.APIPasswordHash == MD5Encryption.HashMD5(request.AuthenticationRequest.Password) && c.IsActive);

        // Each field branches on client; on failure ExpiresAt stays null and Token stays unset,
        // yet TokenType is still "Bearer".
        var authenticationResponse = new AuthenticationResponseDTOModel
        {
            Successful = client != null,
            Status = client != null ? AuthenticationStatusEnum.Successful : AuthenticationStatusEnum.Error,
            ErrorCode = client != null ? string.Empty : ApiErrorCodesEnum.InvalidAuthenticationUsernameOrPassword,
            ErrorMessage = client != null ? string.Empty : ApiErrorCodesDescription.InvalidAuthenticationUsernameOrPassword,
            TokenType = "Bearer",
            ExpiresAt = client == null ? null : DateTime.UtcNow.AddHours(4),
        };

        if (client != null)
        {
            // The token is given the same four-hour UTC expiry that the response reports, so the
            // two always agree.
            authenticationResponse.Token = _clientJwtTokenGenerator.Generate(client.Id, authenticationResponse.ExpiresAt);
        }

        return authenticationResponse;
    }
}
