/*
 * Fetches the active routes of a Sepehr-type provider. It builds a request body from the
 * provider's username and password and sends it, together with the provider info, through the
 * Sepehr REST client. Each route's origin and destination IATA codes become a pair, and the pairs
 * go to the shared rule that builds the final list. A failed call or an empty route list returns
 * an empty list without calling the rule.
 */
using MediatR;
using Application.Contracts.Infrastructure.Panel.ActiveRoutes;
using Application.DTOs.Shared.Flights;
using Application.DTOs.Api.Flights.Sepehr.ActiveRoutes.Request;
using Application.UseCases.Panel.VairableDefinitions.ActiveRoutes.Queries;
using Application.Contracts.Application.Utilities.Panel;
using Domain.Enums;

namespace Application.UseCases.Panel.VairableDefinitions.ActiveRoutes.Handlers.Queries
{
    public class SepehrGetActiveRoutesQueryHandler : IRequestHandler<SepehrGetActiveRoutesQuery, List<FlightRouteOriginDestinationDTOModel>>
    {
        private readonly ISepehrActiveRoutesRestClient _sepehrActiveRoutesRestClient;
        private readonly ICreateActiveRoutesOriginDestinationForFlightSearchRule _createActiveRoutesOriginDestinationForFlightSearchRule;

        public SepehrGetActiveRoutesQueryHandler(
            ISepehrActiveRoutesRestClient sepehrActiveRoutesRestClient,
            ICreateActiveRoutesOriginDestinationForFlightSearchRule createActiveRoutesOriginDestinationForFlightSearchRule)
        {
            _sepehrActiveRoutesRestClient = sepehrActiveRoutesRestClient;
            _createActiveRoutesOriginDestinationForFlightSearchRule = createActiveRoutesOriginDestinationForFlightSearchRule;
        }

        public async Task<List<FlightRouteOriginDestinationDTOModel>> Handle(SepehrGetActiveRoutesQuery inputParams, CancellationToken cancellationToken)
        {
            // The credentials come from the provider info loaded for active routes.
            // FetchSupplierWebserviceFlights is set to false on every request.
            var request = new SepehrActiveRouteRequestDTOModel()
            {
                UserName = inputParams.ProviderInfoForActiveRoutes.Username,
                Password = inputParams.ProviderInfoForActiveRoutes.Password,
                FetchSupplierWebserviceFlights = false
            };
            var response = await _sepehrActiveRoutesRestClient.SendRequest(inputParams.ProviderInfoForActiveRoutes, request);
            if (!response.IsSuccess || !response.Response.ActiveRouteList.Any())
                return new List<FlightRouteOriginDestinationDTOModel>();

            // Each route gives one pair. For example, a route from AAA to BBB gives Origin AAA and
            // Destination BBB. Duplicate pairs are not removed at this step.
            var routeOriginDestinationList = response.Response.ActiveRouteList.Select(c => new FlightRouteOriginDestinationDTOModel
            {
                Origin = c.OriginIataCode,
                Destination = c.DestinationIataCode
            }).ToList();

            return await _createActiveRoutesOriginDestinationForFlightSearchRule.Create(routeOriginDestinationList);
        }
    }
}
