/*
 * Caches the client list under "Clients" with no expiry of its own. It is loaded through
 * GetAllClientsListQuery when missing or when Update is called. Both lookups scan the whole list
 * in memory.
 */
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Partners;
using Application.Exceptions.Api;
using Application.Extentions.Shared;
using Application.Services.MemoryCache.Shared;
using Application.UseCases.Api.Identities.Clients.Queries;
using MediatR;

namespace Application.Services.MemoryCache.Api;

/// <summary>
/// Active clients with their providers; reloaded when the Panel calls the web service's UpdateClient.
/// </summary>
public class ClientsMemoryCache : ListMemoryCache<ClientsDTOModel>, IClientsMemoryCache, IScoped
{
    public ClientsMemoryCache(IMemoryCachRepository<List<ClientsDTOModel>> cache, IMediator mediator) : base(cache, mediator) { }

    protected override string Key => "Clients";
    protected override IRequest<List<ClientsDTOModel>> LoadQuery => new GetAllClientsListQuery();

    /// <summary>
    /// Returns null when no client has the id.
    /// </summary>
    public async Task<ClientsDTOModel> Find(int clientId) => (await GetAll()).FirstOrDefault(c => c.Id == clientId);

    public async Task<int> GetClientId(string apiUsername, string password)
    {
        // The comparison is between hashes, so the stored APIPasswordHash must be the lowercase
        // hex MD5 of the password. An unknown username or a wrong password throws
        // UnauthorizedException with an empty message.
        var passwordHash = MD5Encryption.HashMD5(password);
        return (await GetAll()).FirstOrDefault(c => c.APIUsername == apiUsername && c.APIPasswordHash == passwordHash)?.Id
               ?? throw new UnauthorizedException("");
    }
}
