/*
 * Issues tickets for an Airtour reservation by building a provider request, sending it, and
 * turning the outcome into the system issue response. Every step goes through the mediator, and
 * each result feeds the next command, so the sends run in a fixed order. When the issue call
 * yields no Response, the method reads the reservation back through the retrieve service and
 * builds the issue response from the retrieved ticket info.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Airtour.Issue;
using Application.DTOs.Api.Flights.Airtour.Retrieve;
using Application.DTOs.Api.Flights.AirviaTech.Issue;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.AirviaTech.Issue.Commands;
using Application.UseCases.Api.Flights.Airtour.Issue.Commands;
using Application.UseCases.Api.Flights.Airtour.Reserve.Commands;
using Application.UseCases.Api.Flights.System.FlightIssue.Commands;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Airtour;

public class AirtourIssueService : IFlightIssueProviderService
{
    private readonly IMediator _mediator;
    private readonly IFlightRetrieveAutoService _flightRetrieveAutoService;

    /// <summary>
    /// Identifies this implementation as the Airtour issue provider.
    /// </summary>
    public ProviderType ProviderType => ProviderType.Airtour;

    public AirtourIssueService(IMediator mediator, IFlightRetrieveAutoService flightRetrieveAutoService)
    {
        _mediator = mediator;
        _flightRetrieveAutoService = flightRetrieveAutoService;
    }

    /// <summary>
    /// The reservation ID comes from issueRequest, while the provider request is built from
    /// reserveRequest, which is a RequestsModel.
    /// </summary>
    public async Task<IssueTicketResponseDTOModel> Handle(IssueTicketRequestDTOModel issueRequest, RequestsModel reserveRequest, ClientProvidersDTOModel clientProvider)
    {
        /*Airtour Request*/
        var airtourIssueTicketRequest = await _mediator.Send(new AirtourCreateIssueRequestCommand()
        {
            ClientProvider = clientProvider,
            reserveRequest = reserveRequest
        });
        
        // Takes the request built by the previous send, so it must run after it, together with the
        // reservation ID.
        var airtourIssueResponse = await _mediator.Send(new AirtourIssueCommand()
        {
            ClientProvider = clientProvider,
            reservationID = issueRequest.ReservationID,
            airtourIssueTicketRequest = airtourIssueTicketRequest
        });

        // A null Response is not treated as an error: the ticket state is looked up by reservation
        // ID and returned in the same response type, so callers get an IssueTicketResponseDTOModel
        // on both paths.
        if(airtourIssueResponse.Response == null)
        {
            var retrieveTicketInfo = await _flightRetrieveAutoService.Handle(new SystemCallRetrieveRequestDTOModel()
            {
                ReservationID = issueRequest.ReservationID
            });

            return await _mediator.Send(new CreateIssueResponseByRetrieveResponseCommand()
            {
                RetrieveTicketInfo = retrieveTicketInfo
            });
        }
        
        // Reached only when Response is non-null, and receives both the stored reserve request and
        // the provider reply.
        var systemIssueResponse = await _mediator.Send(new AirtourCreateSystemIssueResponseCommand()
        {
            ClientProvider = clientProvider,
            reservationID = issueRequest.ReservationID,
            reserveRequest = reserveRequest,
            airtourIssueResponse = airtourIssueResponse
        });

        return systemIssueResponse;
    }

}
