/*
 * Flight booking API. Each action passes its request DTO and the caller's client id to a service
 * resolved for that call, and returns the service's response unchanged. The class requires an
 * authenticated user, whose client id comes from ICurrentClientUserContext. The exception is
 * FlightSearchWithCredential: it allows anonymous calls and gets the client id from the username
 * and password in the request body through a MediatR query.
 */
using Application.Contracts.Application.Identities.Api;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Partners.ClientUsers.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;

namespace Api.Controllers;

[ApiController]
[Authorize]
public class FlightsController : ControllerBase
{
    private readonly ICurrentClientUserContext _currentClientUserContext;

    public FlightsController(ICurrentClientUserContext currentClientUserContext)
    {
        _currentClientUserContext = currentClientUserContext;
    }

    /// <summary>
    /// Services are injected per action rather than in the constructor, so a request builds only
    /// the service its action uses.
    /// </summary>
    [HttpPost("FlightSearch")]
    public async Task<FlightSearchResponseDTOModel> FlightSearch(FlightSearchRequestDTOModel request, [FromServices] IFlightSearchService flightSearchService)
        => await flightSearchService.Handle(request, _currentClientUserContext.GetClientId());

    [AllowAnonymous]
    [HttpPost("FlightSearchWithCredential")]
    public async Task<FlightSearchResponseDTOModel> FlightSearchWithCredential(FlightSearchWithCredentialRequestDTOModel request, [FromServices] IFlightSearchService flightSearchService, [FromServices] IMediator mediator)
        => await flightSearchService.Handle(request, await mediator.Send(new GetClientIdByApiUsernamePassQuery { APIUsername = request.Username, Password = request.Password }));

    [HttpPost("Reserve")]
    public async Task<BookingResponseDTOModel> Reserve(BookingRequestDTOModel request, [FromServices] IFlightReserveService flightReserveService)
        => await flightReserveService.Handle(request, _currentClientUserContext.GetClientId());

    /// <summary>
    /// Confirmation step after Reserve, with its own service and request type, returning the same
    /// BookingResponseDTOModel.
    /// </summary>
    [HttpPost("ReservePriceChangeConfirm")]
    public async Task<BookingResponseDTOModel> ReservePriceChangeConfirm(ReservePriceChangeConfirmRequestDTOModel request, [FromServices] IFlightReservePriceChangeConfirmService flightReservePriceChangeConfirmService)
        => await flightReservePriceChangeConfirmService.Handle(request, _currentClientUserContext.GetClientId());

    [HttpPost("IssueTicket")]
    public async Task<IssueTicketResponseDTOModel> IssueTicket(IssueTicketRequestDTOModel request, [FromServices] IFlightIssueService flightIssueService)
        => await flightIssueService.Handle(request, _currentClientUserContext.GetClientId());

    [HttpPost("RetrievePNR")]
    public async Task<RetrievePNRResponseDTOModel> RetrievePNR(RetrievePNRRequestDTOModel request, [FromServices] IFlightRetrieveService flightRetrieveService)
        => await flightRetrieveService.Handle(request, _currentClientUserContext.GetClientId());
}
