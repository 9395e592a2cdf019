/*
 * Fetches the active routes of a Charter-type provider. The provider info goes to the charter REST
 * client, and each returned route becomes an origin/destination pair of airport codes. That list
 * is then passed to the shared rule that builds the final list. A failed call or an empty route
 * list returns an empty list early, and the rule is not called.
 */
using MediatR;
using Application.Contracts.Infrastructure.Panel.ActiveRoutes;
using Application.DTOs.Shared.Flights;
using Application.UseCases.Panel.VairableDefinitions.ActiveRoutes.Queries;
using Application.Contracts.Application.Utilities.Panel;
using Domain.Enums;

namespace Application.UseCases.Panel.VairableDefinitions.ActiveRoutes.Handlers.Queries
{
    public class CharterGetActiveRoutesQueryHandler : IRequestHandler<CharterGetActiveRoutesQuery, List<FlightRouteOriginDestinationDTOModel>>
    {
        private readonly ICharterActiveRoutesRestClient _charterActiveRoutesRestClient;
        private readonly ICreateActiveRoutesOriginDestinationForFlightSearchRule _createActiveRoutesOriginDestinationForFlightSearchRule;

        public CharterGetActiveRoutesQueryHandler
        (
            ICharterActiveRoutesRestClient CharterActiveRoutesRestClient,
            ICreateActiveRoutesOriginDestinationForFlightSearchRule createActiveRoutesOriginDestinationForFlightSearchRule
        )
        {
            _charterActiveRoutesRestClient = CharterActiveRoutesRestClient;
            _createActiveRoutesOriginDestinationForFlightSearchRule = createActiveRoutesOriginDestinationForFlightSearchRule;
        }

        public async Task<List<FlightRouteOriginDestinationDTOModel>> Handle(CharterGetActiveRoutesQuery inputParams, CancellationToken cancellationToken)
        {
            // Only the provider info DTO is sent; unlike the Sepehr handler, no separate request
            // body is built.
            var response = await _charterActiveRoutesRestClient.SendRequest(inputParams.ProviderInfoForActiveRoutes);
            if (!response.IsSuccess || !response.Response.Result.ActiveRoutes.Any())
                return new List<FlightRouteOriginDestinationDTOModel>();

            var routeOriginDestinationList = response.Response.Result.ActiveRoutes.Select(c => new FlightRouteOriginDestinationDTOModel
            {
                Origin = c.Origin.AirportCode,
                Destination = c.Destination.AirportCode
            }).ToList();

            // The caller receives the rule's output, not the raw mapped pairs.
            return await _createActiveRoutesOriginDestinationForFlightSearchRule.Create(routeOriginDestinationList);
        }
    }
}
