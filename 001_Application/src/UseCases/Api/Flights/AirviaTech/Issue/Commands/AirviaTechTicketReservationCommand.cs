/*
 * A MediatR command that asks for an AirviaTech ticket-reservation call for a stored reservation
 * request, for the given client provider.
 */
using Application.DTOs.Api.Flights.AirviaTech.Issue.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Issue.Commands
{
    public class AirviaTechTicketReservationCommand
        : IRequest<ApiResponse<AirviaTechIssueResponseDTOModel>>
    {
        public RequestsModel ReserveRequest { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
    }
}
