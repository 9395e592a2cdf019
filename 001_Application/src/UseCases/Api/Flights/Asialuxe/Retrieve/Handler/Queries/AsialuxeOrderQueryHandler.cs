/*
 * Fetches an Asialuxe order for an existing issue request. The handler takes the reservation ID,
 * reservation number, client ID and provider from that request and returns the rest client's
 * ApiResponse unchanged. AsialuxeGetTicketsInfoQueryHandler then turns that reply into ticket
 * info.
 */
using Application.Contracts.Infrastructure.Api.Flights.Asialuxe;
using Application.DTOs.Api.Flights.Asialuxe.Retrieve.FlightOrder.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Asialuxe.Retrieve.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Retrieve.Handler.Queries
{
    public class AsialuxeOrderQueryHandler : IRequestHandler<AsialuxeOrderQuery, ApiResponse<AsialuxeFlightOrderResponseDTOModel>>
    {
        private readonly IAsialuxeFlightOrderRestClient _asialuxeFlightOrderRestClient;
        public AsialuxeOrderQueryHandler(IAsialuxeFlightOrderRestClient asialuxeFlightOrderRestClient)
        {
            _asialuxeFlightOrderRestClient = asialuxeFlightOrderRestClient;
        }

        public async Task<ApiResponse<AsialuxeFlightOrderResponseDTOModel>> Handle(AsialuxeOrderQuery inputParams, CancellationToken cancellationToken)
        {
            // RequestFlightProposal must be loaded on IssueRequest, since its Provider is read
            // here.
            return await _asialuxeFlightOrderRestClient.SendRequest(
                inputParams.IssueRequest.ReservationID,
                inputParams.IssueRequest.ReservationNo,
                inputParams.IssueRequest.ClientId,
                inputParams.IssueRequest.RequestFlightProposal.Provider
                );
        }
    }
}
