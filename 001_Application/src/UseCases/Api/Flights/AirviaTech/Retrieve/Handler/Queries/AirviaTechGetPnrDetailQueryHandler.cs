/*
 * Fetches PNR details for a stored booking request from the PNR detail REST client, in English. It
 * uses the request's reservation ID as the transaction ID and its reservation number as the order
 * ID.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Application.Contracts.Infrastructure.Api.Flights.AirviaTech;
using Application.DTOs.Api.Flights.AirviaTech.Retrieve;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.AirviaTech.Retrieve.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Retrieve.Handler.Queries;
public class AirviaTechGetPnrDetailQueryHandler : IRequestHandler<AirviaTechGetPnrDetailQuery, ApiResponse<AirviaTechGetPnrDetailResponseDTOModel>>
{
    private readonly IAirviaTechGetPnrDetailRestClient _airviaTechGetPnrDetailRestClient;
    public AirviaTechGetPnrDetailQueryHandler(IAirviaTechGetPnrDetailRestClient airviaTechGetPnrDetailRestClient)
    {
        _airviaTechGetPnrDetailRestClient = airviaTechGetPnrDetailRestClient;
    }
    public async Task<ApiResponse<AirviaTechGetPnrDetailResponseDTOModel>> Handle(AirviaTechGetPnrDetailQuery inputParams, CancellationToken cancellationToken)
    {
        // ReservationNo must convert to an Int32, otherwise Convert.ToInt32 throws before any
        // request is sent.
        var requestModel = new AirviaTechGetPnrDetailRequestDTOModel()
        {
            languageCode = "EN",
            requestDate = null,
            transactionId = inputParams.Request.ReservationID,
            orderId = Convert.ToInt32(inputParams.Request.ReservationNo)
        };
        // Besides the reservation ID, SendRequest gets the client ID and the provider of the
        // request's flight proposal.
        return await _airviaTechGetPnrDetailRestClient.SendRequest(requestModel, inputParams.Request.ReservationID, inputParams.Request.ClientId, inputParams.Request.RequestFlightProposal.Provider);
    }
}
