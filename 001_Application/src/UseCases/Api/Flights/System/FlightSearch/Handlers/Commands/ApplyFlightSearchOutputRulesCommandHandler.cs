/*
 * Removes from a flight search response each proposal that a cached output rule matches, and
 * returns the same response object. The rules are first narrowed to the calling client. Each
 * proposal is then tested against the provider, marketing carrier, flight type and
 * origin/destination conditions of the remaining rules. A matched proposal is nulled in place
 * during the loop, and all nulls are dropped in one pass at the end.
 */
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Application.MemoryCache.Shared;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Handlers.Commands
{
    internal class ApplyFlightSearchOutputRulesCommandHandler : IRequestHandler<ApplyFlightSearchOutputRulesCommand, FlightSearchResponseDTOModel>
    {
        private readonly IFlightSearchOutputRulesMemoryCache _flightSearchOutputRulesMemoryCache;
        private readonly IAirportsMemoryCache _airportsMemoryCache;

        public ApplyFlightSearchOutputRulesCommandHandler(IFlightSearchOutputRulesMemoryCache flightSearchOutputRulesMemoryCache, IAirportsMemoryCache airportsMemoryCache)
        {
            _flightSearchOutputRulesMemoryCache = flightSearchOutputRulesMemoryCache;
            _airportsMemoryCache = airportsMemoryCache;
        }

        public async Task<FlightSearchResponseDTOModel> Handle(ApplyFlightSearchOutputRulesCommand inputParams, CancellationToken cancellationToken)
        {
            var flightSearchOutputRules = await _flightSearchOutputRulesMemoryCache.GetAll();

            // A rule with no client entries applies to every client. Otherwise the request's
            // client id must be listed.
            flightSearchOutputRules = flightSearchOutputRules.Where(c => !c.FlightSearchOutputRuleClients.Any() || c.FlightSearchOutputRuleClients.Any(x => x.ClientId == inputParams.Client.Id)).ToList();

            if (flightSearchOutputRules != null && flightSearchOutputRules.Any())
            {
                // An index loop lets a matched slot be overwritten with null without changing the
                // list's length while iterating.
                for (int i = 0; i < inputParams.Response.FlightProposals.Count; i++)
                {
                    var flightProposal = inputParams.Response.FlightProposals[i];
                    var matchingOutputRules = flightSearchOutputRules.Where(c => !c.FlightSearchOutputRuleProviders.Any() || c.FlightSearchOutputRuleProviders.Any(x => x.ProviderId == flightProposal.ProviderId)).ToList();
                    // An Included rule matches only the carriers it lists. An Excluded rule
                    // matches every carrier it does not list: one listing only XX matches a YY
                    // proposal but not an XX one. Entries with a null Airline never count.
                    matchingOutputRules = matchingOutputRules.Where(c => (c.FlightRuleInclusionTypeId == (int)Enums.Shared.FlightRuleInclusionType.Included && c.FlightSearchOutputRuleAirlines.Any(x => x.Airline != null && x.Airline.Code == flightProposal.MarketingCarrier)) || (c.FlightRuleInclusionTypeId == (int)Enums.Shared.FlightRuleInclusionType.Excluded && !c.FlightSearchOutputRuleAirlines.Any(x => x.Airline != null && x.Airline.Code == flightProposal.MarketingCarrier))).ToList();
                    // FlightTypes.All matches both kinds. Otherwise the rule needs Charter when
                    // IsCharter is true, or Scheduled when it is false.
                    matchingOutputRules = matchingOutputRules.Where(c => c.FlightTypeId == (int)Enums.Shared.FlightTypes.All || c.FlightTypeId == (int)(flightProposal.IsCharter.Value ? Enums.Shared.FlightTypes.Charter : Enums.Shared.FlightTypes.Scheduled)).ToList();

                    if (matchingOutputRules != null && matchingOutputRules.Any())
                    {
                        // Only the first flight group's endpoints are checked. If a lookup returns
                        // null, only entries whose ids are all null can match that side.
                        var orgin = await _airportsMemoryCache.Find(flightProposal.FlightGroups.First().Origin);
                        var destination = await _airportsMemoryCache.Find(flightProposal.FlightGroups.First().Destination);
                        // An entry matches an endpoint by airport, city or country id, or when all
                        // three ids are null. Origin and destination are tested separately, so
                        // they may match different entries. Only whether any rule remains matters.
                        var outputRule = matchingOutputRules.Where(c => (!c.FlightSearchOutputRuleOriginDestinations.Any() || c.FlightSearchOutputRuleOriginDestinations.Any(x => (orgin != null && (x.OriginAirportId == orgin.AirportId || x.OriginCityId == orgin.CityId || x.OriginCountryId == orgin.CountryId)) || (x.OriginAirportId == null && x.OriginCityId == null && x.OriginCountryId == null))) && (!c.FlightSearchOutputRuleOriginDestinations.Any() || c.FlightSearchOutputRuleOriginDestinations.Any(x => (destination != null && (x.DestinationAirportId == destination.AirportId || x.DestinationCityId == destination.CityId || x.DestinationCountryId == destination.CountryId)) || (x.DestinationAirportId == null && x.DestinationCityId == null && x.DestinationCountryId == null)))).OrderByDescending(c => c.Id).FirstOrDefault();
                        if (outputRule != null)
                        {
                            inputParams.Response.FlightProposals[i] = null;
                        }
                    }
                }
            }

            inputParams.Response.FlightProposals = inputParams.Response.FlightProposals.Where(c => c != null).ToList();

            return inputParams.Response;

        }
    }
}
