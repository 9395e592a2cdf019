/*
 * Sends a get-offer call for a search request ID through the injected REST client and passes its
 * wrapped response straight back.
 */
using Application.Contracts.Infrastructure.Api.Flights.Travelist;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Flights.Travelist.FlightSearch.GetOffer;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Travelist.Search.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Search.Handlers.Queries;
public class TravelistGetOfferQueryHandler : IRequestHandler<TravelistGetOfferQuery, ApiResponse<TravelistGetOfferResponseDTOModel>>
{
    private readonly ITravelistGetOffersRestClient _travelistGetOfferRestClient;

    public TravelistGetOfferQueryHandler(ITravelistGetOffersRestClient travelistGetOfferRestClient)
    {
        _travelistGetOfferRestClient = travelistGetOfferRestClient;
    }

    public async Task<ApiResponse<TravelistGetOfferResponseDTOModel>> Handle(TravelistGetOfferQuery inputParams, CancellationToken cancellationToken)
    {
        // The timeout is read from the search request's Options, so flightSearchRequest and its
        // Options must be non-null. The client's result is returned unchanged, whether it
        // succeeded or not.
        return await _travelistGetOfferRestClient.SendRequest(inputParams.ClientProvider, inputParams.RequestId, inputParams.flightSearchRequest.Options.TimeOut);
    }
}
