/*
 * A MediatR command that asks for a ticket to be issued through AirviaTech for a stored
 * reservation request, on behalf of the given client provider.
 */
using Application.DTOs.Api.Flights.AirviaTech.Issue.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Issue.Commands
{
    public class AirviaTechMakeTicketCommand
        : IRequest<ApiResponse<AirviaTechIssueResponseDTOModel>>
    {
        public RequestsModel ReserveRequest { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
    }
}
