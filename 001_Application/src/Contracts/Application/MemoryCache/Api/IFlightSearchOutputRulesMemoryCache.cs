/*
 * Cache contract that exposes all flight search output rules as one list, with an argument-less
 * Update.
 */
using Application.DTOs.Api.VairableDefinitions.FlightSearchOutputRules;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Application.Contracts.Application.MemoryCache.Api
{
    public interface IFlightSearchOutputRulesMemoryCache
    {
        public Task<List<FlightSearchOutputRulesDTOModel>> GetAll();
        public Task Update();
    }
}
