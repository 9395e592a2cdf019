/*
 * Input for building a Charter ticket issue request from a stored reservation and the client
 * provider.
 */
using Application.DTOs.Api.Flights.Charter.Issue.TicketIssue;
using Application.DTOs.Api.Partners;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Issue.Commands
{
    public class CharterCreateIssueRequestCommand : IRequest<CharterTicketIssueRequestDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public RequestsModel ReserveRequest { get; set; }
    }
}
