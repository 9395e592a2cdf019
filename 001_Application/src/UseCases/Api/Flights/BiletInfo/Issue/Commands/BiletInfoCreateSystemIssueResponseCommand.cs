/*
 * Internal MediatR command that bundles the provider's issue API response, the provider settings,
 * the reservation id and the stored reserve request, from which its handler builds the system
 * issue-ticket response.
 */
using Application.DTOs.Api.Flights.BiletInfo.Issue;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.BiletInfo.Issue.Commands
{
    internal class BiletInfoCreateSystemIssueResponseCommand : IRequest<IssueTicketResponseDTOModel>
    {
        public ApiResponse<BiletInfoIssueResponseDTOModel> BiletInfoIssueResponse { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string? ReservationID { get; set; }
        public RequestsModel ReserveRequest { get; set; }
    }
}
