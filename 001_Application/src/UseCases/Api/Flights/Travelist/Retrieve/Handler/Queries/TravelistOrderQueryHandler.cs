/*
 * Fetches the current order for an issued request from ITravelistOrderRestClient, passing the
 * request's ReservationID, ReservationNo, ClientId and the flight proposal's Provider, and returns
 * the ApiResponse unchanged.
 */
using Application.Contracts.Infrastructure.Api.Flights.Travelist;
using Application.DTOs.Api.Flights.Travelist.Retrieve.Order;
using Application.Objects.Panel;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Travelist.Retrieve.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Retrieve.Handler.Queries
{
    public class TravelistOrderQueryHandler : IRequestHandler<TravelistOrderQuery, ApiResponse<TravelistOrderResponseDTOModel>>
    {
        private readonly ITravelistOrderRestClient _travelistOrderRestClient;

        public TravelistOrderQueryHandler(ITravelistOrderRestClient travelistOrderRestClient)
        {
            _travelistOrderRestClient = travelistOrderRestClient;
        }

        public async Task<ApiResponse<TravelistOrderResponseDTOModel>> Handle(TravelistOrderQuery inputParams, CancellationToken cancellationToken)
        {
            // RequestFlightProposal must be loaded on IssueRequest, because a null proposal throws
            // here before any call is made.
            return await _travelistOrderRestClient.SendRequest(inputParams.IssueRequest.ReservationID, inputParams.IssueRequest.ReservationNo, inputParams.IssueRequest.ClientId, inputParams.IssueRequest.RequestFlightProposal.Provider);
        }
    }
}
