/*
 * Cache contract that exposes all flight search rules as one list, with an argument-less Update.
 */
using Application.DTOs.Api.VairableDefinitions.FlightSearchRules;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Application.Contracts.Application.MemoryCache.Api
{
    public interface IFlightSearchRulesMemoryCache
    {
        public Task<List<FlightSearchRulesDTOModel>> GetAll();
        public Task Update();
    }
}
