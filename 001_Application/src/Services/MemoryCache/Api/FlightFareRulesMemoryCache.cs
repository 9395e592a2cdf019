/*
 * Caches the flight fare rules list for one minute. A GetAll after the entry expires runs
 * GetFlightFareRulesListQuery again and stores the result, and Update reloads it on demand.
 */
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.VairableDefinitions.FlightFareRules;
using Application.Services.MemoryCache.Shared;
using Application.UseCases.Api.VairableDefinitions.FlightFareRules.Queries;
using MediatR;

namespace Application.Services.MemoryCache.Api;

public class FlightFareRulesMemoryCache : ListMemoryCache<FlightFareRulesDTOModel>, IFlightFareRulesMemoryCache, IScoped
{
    public FlightFareRulesMemoryCache(IMemoryCachRepository<List<FlightFareRulesDTOModel>> cache, IMediator mediator) : base(cache, mediator) { }

    protected override string Key => "FlightFareRules";
    protected override IRequest<List<FlightFareRulesDTOModel>> LoadQuery => new GetFlightFareRulesListQuery();
    protected override TimeSpan? Expiry => TimeSpan.FromMinutes(1);
}
