/*
 * Issues a ticket through the Sepehr provider in two mediator steps: it first builds a Sepehr book
 * request from the stored reservation and the client's provider settings, then sends the issue
 * command with that request. If the issue command comes back without a Response, the ticket state
 * is read back through the automatic retrieve service for the same reservation, and the issue
 * response is built from that. Otherwise the Sepehr response is mapped into the system issue
 * response.
 */
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Sepehr.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Sepehr.Issue.Commands;
using Application.UseCases.Api.Flights.System.FlightIssue.Commands;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Sepehr;

public class SepehrIssueService : IFlightIssueProviderService
{
    private readonly IMediator _mediator;
    private readonly IFlightRetrieveAutoService _flightRetrieveAutoService;

    /// <summary>
    /// Reports Sepehr as the provider type this implementation handles.
    /// </summary>
    public ProviderType ProviderType => ProviderType.Sepehr;
    public SepehrIssueService(
        IMediator mediator,
        IFlightRetrieveAutoService flightRetrieveAutoService)
    {
        _mediator = mediator;
       _flightRetrieveAutoService = flightRetrieveAutoService;
    }
    public async Task<IssueTicketResponseDTOModel> Handle(
        IssueTicketRequestDTOModel issueRequest, 
        RequestsModel reserveRequest,
        ClientProvidersDTOModel clientProvider)
    {
        // The book request comes from the stored reserve request and client provider, not from
        // issueRequest; issueRequest contributes only its ReservationID in the next steps.
        SepehrBookRequestDTOModel sepehrBookRequest =await _mediator.Send(new SepehrCreateIssueRequestCommand { ClientProvider=clientProvider,ReserveRequest = reserveRequest});

        var sepehrIssueResponse = await _mediator.Send(new SepehrIssueCommand {ClientProvider=clientProvider, reservationID = issueRequest.ReservationID, sepehrBookRequest = sepehrBookRequest });

        // A null Response does not end the call with an error. The outcome is taken from a
        // retrieve of the reservation, so the caller still receives an issue response.
        if (sepehrIssueResponse.Response == null)
        {
            var retrieveTicket = await _flightRetrieveAutoService.Handle(new SystemCallRetrieveRequestDTOModel {ReservationID = issueRequest.ReservationID });

            return await _mediator.Send(new CreateIssueResponseByRetrieveResponseCommand { RetrieveTicketInfo = retrieveTicket });
        }
        else
        {
            // The mapping receives the raw Sepehr response together with the reserve request and
            // reservation ID, so it can combine provider data with stored booking data.
            return await _mediator.Send(new SepehrCreateSystemIssueResponseCommand
            {
                ClientProvider = clientProvider,
                reservationID = issueRequest.ReservationID,
                reserveRequest =  reserveRequest,
                SepehrIssueResponse = sepehrIssueResponse
            });
        }
    }
}
