/*
 * Issues tickets for an Asialuxe reservation in three MediatR steps that run strictly in order. A
 * provider booking request is built from the stored reservation request, sent to the provider, and
 * its result converted into the system issue response. Each step consumes the previous step's
 * output. No success check sits between them, so the conversion handler receives the booking
 * response whatever its outcome.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.UseCases.Api.Flights.Asialuxe.Issue.Commands;
using Application.UseCases.Api.Flights.Asialuxe.Issue.Queries;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Response;
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Request;
using Application.DTOs.Api.Partners;

namespace Application.Services.Api.Flight.Asialuxe
{
    public class AsialuxeIssueService : IFlightIssueProviderService
    {
        #region Private Properties
        private readonly IMediator _mediator;
        #endregion

        #region Public Properties
        public ProviderType ProviderType => ProviderType.Asialuxe;
        #endregion

        #region Constructors
        public AsialuxeIssueService(IMediator mediator)
        {
            _mediator = mediator;
        }
        #endregion

        #region Public Methods
        public async Task<IssueTicketResponseDTOModel> Handle(IssueTicketRequestDTOModel issueRequest, RequestsModel reserveRequest, ClientProvidersDTOModel clientProvider)
        {
            AsialuxeCreateBookRequestQuery asialuxeCreateBookRequestQuery = new() { ReserveRequest = reserveRequest };
            // Built from the stored reservation request alone; the client provider is first needed
            // when the booking is sent.
            AsialuxeBookFlightRequestDTOModel asialuxeBookingRequest = await _mediator.Send(asialuxeCreateBookRequestQuery);

            AsialuxeBookCommand asialuxeBookingCommand = new() { AsialuxeBookingRequest = asialuxeBookingRequest, ClientProvider = clientProvider, ReservationID = reserveRequest.ReservationID };
            // ReservationID travels with the booking command and is passed again to the conversion
            // step.
            var asialuxeIssueTicketResponse = await _mediator.Send(asialuxeBookingCommand);

            AsialuxeCreateSystemIssueResponseQuery asialuxeCreateSystemIssueResponseQuery = new() { AsialuxeBookFlightResponse = asialuxeIssueTicketResponse, ClientProvider = clientProvider, ReservationID = reserveRequest.ReservationID, ReserveRequest = reserveRequest };
            // Receives both the provider result and the original reservation request. Because
            // nothing checks the booking outcome before this step, handling a failed booking is
            // left to this handler.
            IssueTicketResponseDTOModel issueTicketResponse = await _mediator.Send(asialuxeCreateSystemIssueResponseQuery);

            return issueTicketResponse;
        }
        #endregion
    }
}
