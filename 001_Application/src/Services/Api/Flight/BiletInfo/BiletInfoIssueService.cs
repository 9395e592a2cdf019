/*
 * Issues a ticket with the BiletInfo provider by chaining three mediator requests. The first
 * builds a provider booking request from the stored reservation, the second sends it, and the
 * third maps the provider answer back into the system issue response. Each step consumes the
 * previous step's result, so the order cannot change.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.BiletInfo.Issue;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.BiletInfo.Issue.Commands;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.BiletInfo
{
    public class BiletInfoIssueService : IFlightIssueProviderService
    {
        private readonly IMediator _mediator;
        /// <summary>
        /// Fixed provider key for this implementation; the Charter and Leopard classes here return
        /// their own values.
        /// </summary>
        public ProviderType ProviderType => ProviderType.BiletInfo;
        public BiletInfoIssueService(IMediator mediator)
        {
            _mediator = mediator;
        }

        /// <summary>
        /// The reservation identifier used for sending and for the final mapping comes from
        /// reserveRequest.
        /// </summary>
        public async Task<IssueTicketResponseDTOModel> Handle(IssueTicketRequestDTOModel issueRequest, RequestsModel reserveRequest, ClientProvidersDTOModel clientProvider)
        {
            var biletInfoBookingRequest = await _mediator.Send(new BiletInfoCreateIssueRequestCommand
            {
                ReserveRequest = reserveRequest,
            });

            var biletInfoBookingResponse = await _mediator.Send(new BiletInfoBookingCommand
            {
                BiletInfoBookingRequest = biletInfoBookingRequest,
                ClientProvider = clientProvider,
                ReservationID = reserveRequest.ReservationID
            });

            // The final mapping gets both the raw provider answer and the stored reservation
            // record, so the system response can draw on either.
            return await _mediator.Send(new BiletInfoCreateSystemIssueResponseCommand
            {
                BiletInfoIssueResponse = biletInfoBookingResponse,
                ClientProvider = clientProvider,
                ReservationID = reserveRequest.ReservationID,
                ReserveRequest = reserveRequest
            });
        }
    }
}
