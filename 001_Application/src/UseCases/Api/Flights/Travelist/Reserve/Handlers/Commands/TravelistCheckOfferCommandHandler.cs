/*
 * Passes an offer check to ITravelistCheckOfferRestClient and returns the ApiResponse as received.
 * Deciding success from the price and building the reserve result happen in
 * TravelistCreateSystemReserveResponseCommandHandler.
 */
using Application.Contracts.Infrastructure.Api.Flights.Travelist;
using Application.DTOs.Api.Flights.Travelist.Reserve.CheckOffer;
using Application.DTOs.Api.Partners;
using Application.Objects.Panel;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Travelist.Reserve.Commands;
using Domain.Enums;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Reserve.Handlers.Commands
{
    class TravelistCheckOfferCommandHandler : IRequestHandler<TravelistCheckOfferCommand, ApiResponse<TravelistCheckOfferResponseDTOModel>>
    {
        private readonly ITravelistCheckOfferRestClient _travelistCheckOfferRestClient;

        public TravelistCheckOfferCommandHandler(ITravelistCheckOfferRestClient travelistCheckOfferRestClient)
        {
            _travelistCheckOfferRestClient = travelistCheckOfferRestClient;
        }

        public async Task<ApiResponse<TravelistCheckOfferResponseDTOModel>> Handle(TravelistCheckOfferCommand inputParams, CancellationToken cancellationToken)
        {
            // The arguments go in the order ReservationID, provider settings, then request body.
            var apiResponse = await _travelistCheckOfferRestClient.SendRequest(inputParams.ReservationID, inputParams.ClientProvider, inputParams.TravelistCheckOfferRequest);

            return apiResponse;
        }
    }
}
