/*
 * Answers a Paximum search query by passing its client provider and its Paximum request to the
 * search REST client, then returns that client's ApiResponse as is.
 */
using Application.Contracts.Infrastructure.Api.Flights.Paximum;
using Application.DTOs.Api.Flights.Paximum.FlightSearch;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Paximum.Search.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Search.Handlers.Queries;

public class PaximumSearchQueryHandler : IRequestHandler<PaximumSearchQuery, ApiResponse<PaximumFlightSearchResponseDTOModel>>
{
    private readonly IPaximumSearchRestClient _paximumSearchRestClient;

    public PaximumSearchQueryHandler(
        IPaximumSearchRestClient paximumSearchService)
    {
        _paximumSearchRestClient = paximumSearchService;
    }

    public async Task<ApiResponse<PaximumFlightSearchResponseDTOModel>> Handle(PaximumSearchQuery inputParams, CancellationToken cancellationToken)
    {
        // The timeout comes from the system-level search request's options, so flightSearchRequest
        // and its Options must be set even though only TimeOut is read.
        return await _paximumSearchRestClient.SendRequest(
            inputParams.ClientProvider,
            inputParams.paximumSearchRequest,
            inputParams.flightSearchRequest.Options.TimeOut);
    }
}
