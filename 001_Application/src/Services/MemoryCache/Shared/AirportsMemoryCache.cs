/*
 * Caches the airport list with no expiry, so it is reloaded only when the entry is missing or
 * Update is called. Find scans the list for an exact airport code.
 */
using Application.Contracts.Application.MemoryCache.Shared;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Shared.VairableDefinitions;
using Application.UseCases.Shared.Airports.Queries;
using MediatR;

namespace Application.Services.MemoryCache.Shared;

public class AirportsMemoryCache : ListMemoryCache<AirportsMemoryCacheDTOModel>, IAirportsMemoryCache, IScoped
{
    public AirportsMemoryCache(IMemoryCachRepository<List<AirportsMemoryCacheDTOModel>> cache, IMediator mediator) : base(cache, mediator) { }

    protected override string Key => "Airports";
    protected override IRequest<List<AirportsMemoryCacheDTOModel>> LoadQuery => new GetAirportsForMemoryCacheQuery();

    /// <summary>
    /// The code match is case-sensitive, and an unknown code gives null.
    /// </summary>
    public async Task<AirportsMemoryCacheDTOModel> Find(string code) => (await GetAll()).FirstOrDefault(c => c.AirportCode == code);
}
