/*
 * Cache contract that exposes all flight fare rules as one list, with an argument-less Update.
 */
using Application.DTOs.Api.VairableDefinitions.FlightFareRules;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Application.Contracts.Application.MemoryCache.Api
{
    public interface IFlightFareRulesMemoryCache
    {
        public Task<List<FlightFareRulesDTOModel>> GetAll();
        public Task Update();
    }
}
