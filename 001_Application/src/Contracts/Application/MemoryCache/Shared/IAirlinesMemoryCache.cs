/*
 * Cache contract for airline entries. One entry can be found by code, by numeric id or by name;
 * all entries can also be listed, and there is an argument-less Update.
 */
using Application.DTOs.Shared.VairableDefinitions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Application.Contracts.Application.MemoryCache.Shared
{
    public interface IAirlinesMemoryCache
    {
        public Task<AirlinesMemoryCacheDTOModel> FindByCode(string code);
        public Task<AirlinesMemoryCacheDTOModel> FindById(int Id);
        public Task<AirlinesMemoryCacheDTOModel> FindByName(string name);
        public Task<List<AirlinesMemoryCacheDTOModel>> GetAll();
        public Task Update();
    }
}
