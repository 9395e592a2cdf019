/*
 * Cache contract for airport entries: update the cache, list all entries, or find one entry by its
 * code.
 */
using Application.DTOs.Shared.VairableDefinitions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Application.Contracts.Application.MemoryCache.Shared
{
    public interface IAirportsMemoryCache
    {
        public Task Update();
        public Task<List<AirportsMemoryCacheDTOModel>> GetAll();
        public Task<AirportsMemoryCacheDTOModel> Find(string code);
    }
}
