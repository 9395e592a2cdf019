/*
 * MediatR command carrying a provider issue request, the client's provider settings and a
 * reservation id; it is answered with the provider's issue response, wrapped in ApiResponse.
 */
using Application.Contracts.Persistence;
using Application.DTOs.Api.Flights.BiletInfo.Issue;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.BiletInfo.Issue.Commands
{
    public class BiletInfoBookingCommand : IRequest<ApiResponse<BiletInfoIssueResponseDTOModel>>
    {
        public BiletInfoIssueRequestDTOModel BiletInfoBookingRequest { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string? ReservationID { get; set; }
    }
}
