/*
 * Caches the flight search rules for one minute under "FlightSearchRules". Once the entry lapses,
 * the next GetAll loads the list again through GetFlightSearchRulesListQuery, and Update reloads
 * it immediately.
 */
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.VairableDefinitions.FlightSearchRules;
using Application.Services.MemoryCache.Shared;
using Application.UseCases.Api.VairableDefinitions.FlightSearchRules.Queries;
using MediatR;

namespace Application.Services.MemoryCache.Api;

public class FlightSearchRulesMemoryCache : ListMemoryCache<FlightSearchRulesDTOModel>, IFlightSearchRulesMemoryCache, IScoped
{
    public FlightSearchRulesMemoryCache(IMemoryCachRepository<List<FlightSearchRulesDTOModel>> cache, IMediator mediator) : base(cache, mediator) { }

    protected override string Key => "FlightSearchRules";
    protected override IRequest<List<FlightSearchRulesDTOModel>> LoadQuery => new GetFlightSearchRulesListQuery();
    protected override TimeSpan? Expiry => TimeSpan.FromMinutes(1);
}
