/*
 * Handles the get-offer query by passing the provider settings, the offer id and the timeout from
 * the search request's options to the get-offers REST client, and returns its ApiResponse
 * unchanged.
 */
using Application.Contracts.Infrastructure.Api.Flights.Asialuxe;
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.GetOffer.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Asialuxe.Search.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Search.Handlers.Queries
{
    public class AsialuxeGetOfferQueryHandler(IAsialuxeGetOffersRestClient AsialuxeGetOfferRestClient) : IRequestHandler<AsialuxeGetOfferQuery, ApiResponse<AsialuxeGetOfferResponseDTOModel>>
    {
        private readonly IAsialuxeGetOffersRestClient _AsialuxeGetOfferRestClient = AsialuxeGetOfferRestClient;
        public async Task<ApiResponse<AsialuxeGetOfferResponseDTOModel>> Handle(AsialuxeGetOfferQuery inputParams, CancellationToken cancellationToken)
        {
            // A null flightSearchRequest or Options throws NullReferenceException here, before any
            // request is sent.
            return await _AsialuxeGetOfferRestClient.SendRequest(inputParams.ClientProvider, inputParams.OfferId, inputParams.flightSearchRequest.Options.TimeOut);
        }
    }
}
