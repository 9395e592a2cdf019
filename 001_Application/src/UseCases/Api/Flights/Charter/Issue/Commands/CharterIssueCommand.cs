/*
 * Carries a prepared Charter issue request, the reservation it applies to and the client provider
 * needed to send it.
 */
using Application.DTOs.Api.Flights.Charter.Issue.TicketIssue;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Issue.Commands
{
    public class CharterIssueCommand : IRequest<ApiResponse<CharterBaseResonseDTOModel<CharterTicketIssueResponseResultDTOModel>>>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string reservationID { get; set; }
        public CharterTicketIssueRequestDTOModel CharterTicketIssueRequest { get; set; }
    }
}
