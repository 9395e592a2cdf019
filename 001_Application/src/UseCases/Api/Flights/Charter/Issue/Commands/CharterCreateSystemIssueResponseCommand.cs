/*
 * Input for mapping a Charter issue result into the system's issue response: the raw provider
 * reply, the reservation ID, the stored reserve request and the client provider that supplies the
 * currency.
 */
using Application.DTOs.Api.Flights.Charter.Issue.TicketIssue;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Issue.Commands
{
    public class CharterCreateSystemIssueResponseCommand : IRequest<IssueTicketResponseDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string reservationID { get; set; }
        public RequestsModel reserveRequest { get; set; }
        public ApiResponse<CharterBaseResonseDTOModel<CharterTicketIssueResponseResultDTOModel>> CharterIssueResponse { get; set; }
    }
}
