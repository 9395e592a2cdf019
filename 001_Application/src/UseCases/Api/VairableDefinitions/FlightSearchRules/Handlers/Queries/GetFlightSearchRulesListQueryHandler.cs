/*
 * Returns every active flight-search rule, with its client, provider and origin-destination
 * entries, as DTOs. The handler builds one query on the rules repository, filtered on IsActive,
 * and passes the three child collections alongside the filter. It then projects each rule and its
 * children into DTO lists before ExecuteQuery runs the query.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.VairableDefinitions.FlightSearchRules;
using Application.UseCases.Api.VairableDefinitions.FlightSearchRules.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Api.VairableDefinitions.FlightSearchRules.Handlers.Queries;





internal class GetFlightSearchRulesListQueryHandler(IRepository<FlightSearchRulesModel> flightSearchRulessRepository) : IRequestHandler<GetFlightSearchRulesListQuery, List<FlightSearchRulesDTOModel>>
{
    private readonly IRepository<FlightSearchRulesModel> _flightSearchRulessRepository = flightSearchRulessRepository;

    /// <summary>
    /// The request and cancellation token are unused, so the output depends only on the stored
    /// active rules.
    /// </summary>
    public async Task<List<FlightSearchRulesDTOModel>> Handle(GetFlightSearchRulesListQuery request, CancellationToken cancellationToken)
    {
        // The three lambdas after the IsActive filter name exactly the collections that the
        // projection below reads.
        var query = _flightSearchRulessRepository.
            Where(
             c => c.IsActive,
             c => c.FlightSearchRuleProviders,
             c=>c.FlightSearchRuleClients,
             c=>c.FlightSearchRuleOriginDestinations
            ).
            Select(c => new FlightSearchRulesDTOModel
            {
                FlightRuleInclusionTypeId = c.FlightRuleInclusionTypeId,
                FlightSearchRuleClients = c.FlightSearchRuleClients.Select(d => new FlightSearchRuleClientsDTOModel
                {
                    ClientId = d.ClientId
                }).ToList(),
                FlightSearchRuleProviders = c.FlightSearchRuleProviders.Select(d => new FlightSearchRuleProvidersDTOModel
                {
                    ProviderId = d.ProviderId
                }).ToList(),
                FlightSearchRuleOriginDestinations = c.FlightSearchRuleOriginDestinations.Select(d => new FlightSearchRuleOriginDestinationsDTOModel
                {
                    DestinationCityId = d.DestinationCityId,
                    DestinationCountryId = d.DestinationCountryId,
                    FlightSearchRuleId = d.FlightSearchRuleId,
                    OriginCityId = d.OriginCityId,
                    OriginCountryId = d.OriginCountryId
                }).ToList()

            });




        return await _flightSearchRulessRepository.ExecuteQuery(query);

    }
}
