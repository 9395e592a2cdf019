/*
 * Authenticates an API client from an encrypted access key and issues a bearer token valid for
 * four hours. The key is decrypted with the DES extension and split on underscores. The first part
 * is read as the client id and the second as a Unix time after which the key is refused. Any
 * failure, from decrypting, parsing, lookup, an inactive client or an expired key, ends in the
 * catch block, which turns it into InvalidAuthenticationAccessKeyException.
 */
using Application.Contracts.Application.Identities.Api;
using Application.DTOs.Api.Flights.System.Authentication;
using Application.UseCases.Api.Partners.ClientUsers.Queries;
using Domain.Models.Partners;
using Application.Contracts.Persistence.Shared;
using MediatR;
using Application.Exceptions.Api;
using Application.Extentions.Shared;

namespace Application.UseCases.Api.Partners.ClientUsers.Handlers.Queries;

public class GetClientUserLoginWithAccessKeyInfoQueryHandler : IRequestHandler<GetClientUserLoginWithAccessKeyInfoQuery, AuthenticationResponseDTOModel>
{
    private readonly IRepository<ClientsModel> _clientRepository;
    private readonly IClientJwtTokenGenerator _clientJwtTokenGenerator;
    public GetClientUserLoginWithAccessKeyInfoQueryHandler(IRepository<ClientsModel> clientRepository, IClientJwtTokenGenerator clientJwtTokenGenerator)
    {
        _clientRepository = clientRepository;
        _clientJwtTokenGenerator = clientJwtTokenGenerator;
    }

    public async Task<AuthenticationResponseDTOModel> Handle(GetClientUserLoginWithAccessKeyInfoQuery request, CancellationToken cancellationToken)
    {
        try
        {
            var clinetAccessKeyDecrypted = request.AuthenticationWithAccessKeyRequest.AccessKey.DecriptWithDESAlgoritm(false);

            var clientId = Convert.ToInt32(clinetAccessKeyDecrypted.Split('_')[0]);
            // For example, a decrypted value "42_T" gives client id 42 and cutoff T; a value with
            // no underscore makes the [1] index throw.
            var generateTime = Convert.ToInt64(clinetAccessKeyDecrypted.Split('_')[1]).ConvertUnixToDateTime();

            var client = await _clientRepository.SingleOrDefaultAsync(c => c.Id == clientId);

            // The second key part acts as an expiry, so the key is rejected once the current UTC
            // time passes it.
            if (client == null || !client.IsActive || DateTime.UtcNow > generateTime)
            {
                // This exception only serves to reach the catch block below, and its empty message
                // is discarded there.
                throw new Exception("");
            }

            var authenticationResponse = new AuthenticationResponseDTOModel
            {
                Successful = true,
                Status = AuthenticationStatusEnum.Successful,
                TokenType = "Bearer",
                ExpiresAt = client == null ? null : DateTime.UtcNow.AddHours(4)
            };

            if (client != null)
            {
                authenticationResponse.Token = _clientJwtTokenGenerator.Generate(client.Id, authenticationResponse.ExpiresAt);
            }

            return authenticationResponse;

        }
        catch
        {
            // Every exception from the try block, including repository errors, is reported as this
            // single type with one message.
            throw new InvalidAuthenticationAccessKeyException("Authentication Faild");
        }
    }
}
