/*
 * Caches the flight search output rules with a one-minute lifetime. Rule edits are picked up by
 * the first read after expiry, which sends GetFlightSearchOutputRulesListQuery and caches its
 * result. Update reloads the list right away.
 */
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.VairableDefinitions.FlightSearchOutputRules;
using Application.Services.MemoryCache.Shared;
using Application.UseCases.Api.VairableDefinitions.FlightSearchOutputRules.Queries;
using MediatR;

namespace Application.Services.MemoryCache.Api;

public class FlightSearchOutputRulesMemoryCache : ListMemoryCache<FlightSearchOutputRulesDTOModel>, IFlightSearchOutputRulesMemoryCache, IScoped
{
    public FlightSearchOutputRulesMemoryCache(IMemoryCachRepository<List<FlightSearchOutputRulesDTOModel>> cache, IMediator mediator) : base(cache, mediator) { }

    protected override string Key => "FlightSearchOutputRules";
    protected override IRequest<List<FlightSearchOutputRulesDTOModel>> LoadQuery => new GetFlightSearchOutputRulesListQuery();
    protected override TimeSpan? Expiry => TimeSpan.FromMinutes(1);
}
