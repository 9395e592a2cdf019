/*
 * Returns PNR details for a reservation, but only to the client that owns it and only once the
 * reservation has reached an issuing, issued, refund or cancellation status. The incoming request
 * is validated and normalised through the mediator. The client and the stored request are then
 * loaded, and both checks run before any response is built. The response is built from the stored
 * request, logged, and then finalized. Because of that order, the log holds the response as it was
 * before finalization.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Contracts.Common;
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.DTOs.Api.Partners;
using Application.Enums.Shared;
using Application.Exceptions.Api;
using Application.UseCases.Api.Flights.System.FlightRetrieve.Commands;
using Application.UseCases.Api.Flights.System.Requests.Queries;
using Application.UseCases.Api.Identities.Clients.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.System;
public class FlightRetrieveService : IFlightRetrieveService, IScoped
{
    private readonly IMediator _mediator;
    private readonly ISystemRetrieveLogger _systemRetrieveLogger;
    public FlightRetrieveService(
        IMediator mediator,
        ISystemRetrieveLogger systemRetrieveLogger)
    {
        _mediator = mediator;
        _systemRetrieveLogger = systemRetrieveLogger;
    }

    public async Task<RetrievePNRResponseDTOModel> Handle(RetrievePNRRequestDTOModel request, int clientId)
    {
        // The command returns the request to use from here on, so later steps read ReservationID
        // from the returned object rather than from the original one.
        request = await _mediator.Send(new ValidateAndInitialFlightRetrieveRequestCommand{request = request});

        ClientsDTOModel client = await _mediator.Send(new GetClientQuery { ClientId = clientId });

        RequestsModel issueRequest = await _mediator.Send(new GetRequestQuery { ReservationID = request.ReservationID });

        // The ownership check compares the stored request's ClientId with the Id of the client
        // loaded for clientId. A reservation made by any other client is rejected.
        if (issueRequest.ClientId != client.Id)
        {
            throw new InvalidRequestException("");
        }

        // The stored status id is cast to RequestStatusTypes and must be one of the seven listed
        // values. For example, a request in Issuing passes, and any status outside this list
        // throws.
        if (new List<RequestStatusTypes>()
        {
            RequestStatusTypes.Issued,
            RequestStatusTypes.Issuing,
            RequestStatusTypes.IssuanceFailed,
            RequestStatusTypes.FullRefundNoPenalty,
            RequestStatusTypes.FullRefundWithPenalty,
            RequestStatusTypes.PartialRefund,
            RequestStatusTypes.FlightCanceled,
        }.Contains((RequestStatusTypes)issueRequest.RequestStatusTypeId) == false)
        {
            throw new InvalidRequestException(null);
        }

        // The response is built only from the stored request; this method makes no provider call
        // of its own.
        RetrievePNRResponseDTOModel retrievePNRResponse = await _mediator.Send(new CreateSystemRetrieveResponseCommand { IssueRequest = issueRequest });

        // The provider id comes from the request's flight proposal. Logging happens before
        // finalization.
        _systemRetrieveLogger.Write(issueRequest.ReservationID, request, retrievePNRResponse, issueRequest.RequestFlightProposal.ProviderId, issueRequest.ClientId);

        retrievePNRResponse = await _mediator.Send(new FinalizeFlightRetrieveResponseCommand{response=retrievePNRResponse});

        return retrievePNRResponse;
    }
}
