/*
 * Carries a raw Sepehr issue result together with the reservation ID, the stored reservation
 * request and the client provider. These are combined into the system-level issue ticket response.
 */
using Application.DTOs.Api.Flights.Sepehr.Issue.Response;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Issue.Commands
{
    internal class SepehrCreateSystemIssueResponseCommand : IRequest<IssueTicketResponseDTOModel>
    {
        public ApiResponse<SepehrBookResponseDTOModel> SepehrIssueResponse { get; set; }
        public string reservationID { get; set; }
        public RequestsModel reserveRequest { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }

    }
}
