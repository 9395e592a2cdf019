/*
 * Retrieves ticket details for a stored reservation on a system call, with no client check. The
 * stored request is loaded by ReservationID, and the first registered retrieve provider service
 * whose type matches the proposal's provider does the lookup. A query then completes the ticket
 * info, and successful results are saved back to the request.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Contracts.Common;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Exceptions.Api;
using Application.UseCases.Api.Flights.System.FlightRetrieve.Queries;
using Application.UseCases.Api.Flights.System.Requests.Commands;
using Application.UseCases.Api.Flights.System.Requests.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.System;

public class FlightRetrieveAutoService : IFlightRetrieveAutoService, IScoped
{
    private readonly IMediator _mediator;
    private readonly IEnumerable<IFlightRetrieveProviderService> _flightRetrieveProviderServices;

    public FlightRetrieveAutoService(IMediator mediator,
                                     IEnumerable<IFlightRetrieveProviderService> flightRetrieveProviderServices)
    {
        _mediator = mediator;
        _flightRetrieveProviderServices = flightRetrieveProviderServices;
    }

    public async Task<RetrieveTicketInfoDTOModel> Handle(SystemCallRetrieveRequestDTOModel request)
    {
        var issueRequest = await _mediator.Send(new GetRequestQuery { ReservationID = request.ReservationID });

        // The provider type comes from the stored proposal's Provider, not from any client link.
        var flightRetrieveProviderService = _flightRetrieveProviderServices
                    .FirstOrDefault(s => (int)s.ProviderType == issueRequest.RequestFlightProposal.Provider.ProviderTypeId);


        if (flightRetrieveProviderService == null)
        {
            throw new InvalidFlightProposalIdException("");
        }

        var retrieveResponse = await flightRetrieveProviderService.Handle(issueRequest);

        retrieveResponse = await _mediator
            .Send(new GetCompletedRetrieveTicketInfoQuery { issueRequest = issueRequest, retrieveResponse = retrieveResponse });

        // Failed retrievals are still returned to the caller but are not persisted.
        if (retrieveResponse.IsSuccess)
        {
            await _mediator.Send(new UpdateRequestForRetrieveCommand { ReservationID = request.ReservationID, RetrieveTicketInfo = retrieveResponse });
        }

        // If issuance assigned an alternative reference, it replaces the response reference and
        // every ticket's PNR. This happens after the update command has run, so that command
        // receives the provider's values.
        if (!string.IsNullOrWhiteSpace(issueRequest.AlternativeIssueReference))
        {
            retrieveResponse.Reference = issueRequest.AlternativeIssueReference;
            foreach (var ticket in retrieveResponse.Tickets)
            {
                ticket.PNR = issueRequest.AlternativeIssueReference;
            }
        }

        return retrieveResponse;
    }
}
