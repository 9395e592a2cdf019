/*
 * Picks which of a client's providers may run a search, from cached search rules and the airports
 * of the first leg. Rules are narrowed to those for this client, then, for each active provider,
 * to those for that provider. Among their origin/destination entries that match the route, the
 * lowest PriorityLevel inclusion and exclusion decide whether the provider is added. An origin or
 * destination not found in the airport cache gives an empty list.
 */
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Application.MemoryCache.Shared;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.System.FlightSearch.Queries;
using Domain.Enums;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Handlers.Queries
{
    public class ExecutableProvidersForClientSearchQueryHandler : IRequestHandler<ExecutableProvidersForClientSearchQuery, List<ExecutableProviderForClientSearchDTOModel>>
    {
        private readonly IFlightSearchRulesMemoryCache _flightSearchRulesMemoryCache;
        private readonly IAirportsMemoryCache _airportsMemoryCache;

        public ExecutableProvidersForClientSearchQueryHandler(IFlightSearchRulesMemoryCache flightSearchRulesMemoryCache,
            IAirportsMemoryCache airportsMemoryCache)
        {
            _flightSearchRulesMemoryCache = flightSearchRulesMemoryCache;
            _airportsMemoryCache = airportsMemoryCache;
        }

        public async Task<List<ExecutableProviderForClientSearchDTOModel>> Handle(ExecutableProvidersForClientSearchQuery inputParams, CancellationToken cancellationToken)
        {
            var flightSearchRules = await _flightSearchRulesMemoryCache.GetAll();
            // A rule with no client entries applies to every client.
            flightSearchRules = flightSearchRules.Where(c => !c.FlightSearchRuleClients.Any() || c.FlightSearchRuleClients.Any(d => d.ClientId == inputParams.Client.Id)).ToList();

            // Only the first leg's airports decide the route. OriginDestinations must hold at
            // least one leg or First throws.
            var origin = await _airportsMemoryCache.Find(inputParams.Request.OriginDestinations.First().Origin);
            var destination = await _airportsMemoryCache.Find(inputParams.Request.OriginDestinations.First().Destination);

            List<ExecutableProviderForClientSearchDTOModel> result = new List<ExecutableProviderForClientSearchDTOModel>();

            if (origin == null || destination == null)
            {
                return result;
            }

            // Each side matches when the entry's city or country equals the airport's, or when
            // both are null, which matches any airport. Both sides must match. For example, an
            // entry with the origin's country and null destination ids matches that country to
            // anywhere.
            Func<Application.DTOs.Api.VairableDefinitions.FlightSearchRules.FlightSearchRuleOriginDestinationsDTOModel, bool> predicateForOriginDestinationMatch = x =>
            (x.OriginCityId == origin.CityId || x.OriginCountryId == origin.CountryId || ((x.OriginCityId == null) && x.OriginCountryId == null))
            &&
            (x.DestinationCityId == destination.CityId || x.DestinationCountryId == destination.CountryId || ((x.DestinationCityId == null) && x.DestinationCountryId == null));

            foreach (var clientProvider in inputParams.Client.ClientProviders)
            {
                // The provider itself and the client's link to it must both be active.
                if (clientProvider.Provider.IsActive && clientProvider.IsActive)
                {
                    // A rule with no provider entries applies to every provider.
                    var flightSearchRulesPerClientPerProvider = flightSearchRules.Where(c => !c.FlightSearchRuleProviders.Any() || c.FlightSearchRuleProviders.Any(d => d.ProviderId == clientProvider.ProviderId)).ToList();

                    // The lowest PriorityLevel ranks first, so an entry at level 1 beats one at
                    // level 5.
                    var topInclusionsRule = flightSearchRulesPerClientPerProvider.Where(c => c.FlightRuleInclusionTypeId == (int)Enums.Shared.FlightRuleInclusionType.Included)
                                  .SelectMany(c => c.FlightSearchRuleOriginDestinations)
                                  .Where(predicateForOriginDestinationMatch)
                                  .OrderBy(c => c.PriorityLevel)
                                  .FirstOrDefault();

                    var topExclusionsRule = flightSearchRulesPerClientPerProvider.Where(c => c.FlightRuleInclusionTypeId == (int)Enums.Shared.FlightRuleInclusionType.Excluded)
                                  .SelectMany(c => c.FlightSearchRuleOriginDestinations)
                                  .Where(predicateForOriginDestinationMatch).
                                  OrderBy(c => c.PriorityLevel)
                                  .FirstOrDefault();


                    // A provider with no matching entry and no inclusion rule at all is allowed by
                    // default. If it has inclusion rules but none match this route, or only an
                    // exclusion matches, no branch adds it.
                    if ((topInclusionsRule == null && topExclusionsRule == null) && !flightSearchRulesPerClientPerProvider.Any(c => c.FlightRuleInclusionTypeId == (int)Enums.Shared.FlightRuleInclusionType.Included))
                    {
                        result.Add(new ExecutableProviderForClientSearchDTOModel
                        {
                            ProviderId = clientProvider.ProviderId,
                            ProviderType = (ProviderType)clientProvider.Provider.ProviderTypeId
                        });
                        continue;
                    }
                    else if (topInclusionsRule != null && topExclusionsRule == null)
                    {
                        // A matching inclusion with no matching exclusion admits the provider.
                        result.Add(new ExecutableProviderForClientSearchDTOModel
                        {
                            ProviderId = clientProvider.ProviderId,
                            ProviderType = (ProviderType)clientProvider.Provider.ProviderTypeId
                        });
                    }
                    else if (topInclusionsRule != null && topExclusionsRule != null && topInclusionsRule.PriorityLevel < topExclusionsRule.PriorityLevel)
                    {
                        // When both match, the inclusion must have a strictly lower level.
                        // Inclusion 2 against exclusion 3 admits the provider, while a tie at 2
                        // leaves it out.
                        result.Add(new ExecutableProviderForClientSearchDTOModel
                        {
                            ProviderId = clientProvider.ProviderId,
                            ProviderType = (ProviderType)clientProvider.Provider.ProviderTypeId
                        });
                    }
                }
            }
            return result;
        }
    }
}
