/*
 * Resolves a client id from an API username and password, and throws UnauthorizedException when no
 * client matches. The password is hashed with MD5Encryption.HashMD5 and compared with the stored
 * APIPasswordHash inside the query. The query projects only Id, and the repository's ExecuteQuery
 * runs it.
 */
using Application.Contracts.Application.Identities.Api;
using Application.UseCases.Api.Partners.ClientUsers.Queries;
using Domain.Models.Partners;
using Application.Contracts.Persistence.Shared;
using MediatR;
using Application.DTOs.Api.Flights.System.Authentication;
using Application.Extentions.Shared;
using Application.Exceptions.Api;

namespace Application.UseCases.Api.Partners.ClientUsers.Handlers.Queries;

public class GetClientIdByApiUsernamePassQueryHandler : IRequestHandler<GetClientIdByApiUsernamePassQuery, int>
{
    private readonly IRepository<ClientsModel> _clientsRepository;
    public GetClientIdByApiUsernamePassQueryHandler(IRepository<ClientsModel> clientsRepository)
    {
        _clientsRepository = clientsRepository;
    }

    public async Task<int> Handle(GetClientIdByApiUsernamePassQuery request, CancellationToken cancellationToken)
    {
        var sql = _clientsRepository
            .Where(c => c.APIUsername == request.APIUsername && c.APIPasswordHash == MD5Encryption.HashMD5(request.Password))
            .Select(c => c.Id);

        var user = await _clientsRepository.ExecuteQuery(sql);

        // An empty result means no client has both this username and this hash, and the exception
        // is raised with an empty message.
        if (!user.Any())
        {
            throw new UnauthorizedException("");
        }

        // If several clients share the username and hash, the first id returned wins, because the
        // query sets no order.
        return user.First();
    }
}
