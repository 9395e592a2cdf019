/*
 * Sends a prebuilt AirviaTech search request through the injected REST client. On success it drops
 * flights that have no bookable offer, then hands back the same response object.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Application.Contracts.Infrastructure.Api.Flights.AirviaTech;
using Application.DTOs.Api.Flights.AirviaTech.FlightSearch;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.AirviaTech.Search.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Search.Handlers.Queries;

public class AirviaTechSearchQueryHandler : IRequestHandler<AirviaTechSearchQuery,ApiResponse<AirviaTechFlightSearchResponseDTOModel>>
{
    private readonly IAirviaTechSearchRestClient _airviaTechSearchService;

    public AirviaTechSearchQueryHandler(IAirviaTechSearchRestClient airviaTechSearchService)
    {
        _airviaTechSearchService = airviaTechSearchService;
    }

    #region Methods

    public async Task<ApiResponse<AirviaTechFlightSearchResponseDTOModel>> Handle(AirviaTechSearchQuery inputParams, CancellationToken cancellationToken)
    {
        // The timeout comes from the original search request's options, not from the AirviaTech
        // request.
        var serviceResponse = await _airviaTechSearchService.SendRequest(inputParams.clientProvider, inputParams.AirviaTechSearchRequest, inputParams.flightSearchRequest.Options.TimeOut);
        if (serviceResponse.IsSuccess)
        {
            if (serviceResponse.Response?.flights != null && serviceResponse.Response.flights.Any())
            {
                // A flight is kept if at least one of its offers has canBook set; when none
                // qualify, the list becomes empty rather than null.
                serviceResponse.Response.flights = serviceResponse.Response.flights.Where(c =>
                    c.offers.Any(x => x.canBook)).ToList();
            }
        }

        // Failed responses and null or empty flight lists pass through untouched.
        return serviceResponse;
    }

    #endregion
}
