/*
 * Forwards an issue booking to ITravelistBookingRestClient and returns its ApiResponse unchanged,
 * leaving success checks and mapping to the system issue response handler.
 */
using Application.Contracts.Infrastructure.Api.Flights.Travelist;
using Application.DTOs.Api.Flights.Travelist.Issue.Book;
using Application.Objects.Panel;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Travelist.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Issue.Handler.Commands
{
    public class TravelistBookingCommandHandler : IRequestHandler<TravelistBookingCommand, ApiResponse<TravelistBookingResponseDTOModel>>
    {
        private readonly ITravelistBookingRestClient _travelistBookingRestClient;

        public TravelistBookingCommandHandler(ITravelistBookingRestClient travelistBookingRestClient)
        {
            _travelistBookingRestClient = travelistBookingRestClient;
        }

        public async Task<ApiResponse<TravelistBookingResponseDTOModel>> Handle(TravelistBookingCommand inputParams, CancellationToken cancellationToken)
        {
            // The argument order here is ReservationID, body, then provider settings, which
            // differs from the check-offer client's order of ReservationID, provider settings,
            // then body.
            var apiResponse = await _travelistBookingRestClient.SendRequest(inputParams.ReservationID, inputParams.TravelistBookingRequest, inputParams.ClientProvider);
            return apiResponse;
        }
    }
}
