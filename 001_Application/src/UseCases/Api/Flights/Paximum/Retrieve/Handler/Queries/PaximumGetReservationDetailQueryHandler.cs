/*
 * Fetches a Paximum reservation's details for an issue request. It wraps the reservation number in
 * a request DTO and sends it through the injected get-reservation-detail REST client. The client's
 * ApiResponse is returned as is, so success or failure is decided by the client.
 */
using Application.Contracts.Infrastructure.Api.Flights.Paximum;
using Application.DTOs.Api.Flights.Paximum.Retrieve;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Paximum.Retrieve.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Retrieve.Handler.Queries;

public class PaximumGetReservationDetailQueryHandler : IRequestHandler<PaximumGetReservationDetailQuery, ApiResponse<PaximumGetReservationDetailResponseDTOModel>>
{
    private readonly IPaximumGetReservationDetailRestClient _paximumGetReservationDetailRestClient;

    public PaximumGetReservationDetailQueryHandler(IPaximumGetReservationDetailRestClient paximumGetReservationDetailRestClient)
    {
        _paximumGetReservationDetailRestClient = paximumGetReservationDetailRestClient;
    }

    public async Task<ApiResponse<PaximumGetReservationDetailResponseDTOModel>> Handle(PaximumGetReservationDetailQuery inputParams, CancellationToken cancellationToken)
    {
        var paximumGetReservationDetailRequestDTOModel = new PaximumGetReservationDetailRequestDTOModel
        {
            ReservationNumber = inputParams.IssueRequest.ReservationNo
        };

        // The reservation ID, the client ID and the provider of the requested flight proposal are
        // passed beside the body. Only the reservation number goes into the body itself.
        return await _paximumGetReservationDetailRestClient.SendRequest(inputParams.IssueRequest.ReservationID, paximumGetReservationDetailRequestDTOModel, inputParams.IssueRequest.ClientId, inputParams.IssueRequest.RequestFlightProposal.Provider);
    }
}
