/*
 * MediatR query holding the inputs for building a failed issue response. The stored reservation
 * supplies IDs and price, and the Asialuxe reply supplies the error details.
 */
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Response;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Issue.Queries
{
    public class AsialuxeCreateSystemIssueFailedResponseQuery : IRequest<IssueTicketResponseDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }

        /// <summary>
        /// Source of ReservationID, Reference and RequestFlightProposal.TotalPrice in the failed
        /// response.
        /// </summary>
        public RequestsModel reserveRequest { get; set; }
        public ApiResponse<AsialuxeBookFlightResponseDTOModel> AsialuxeBookFlightResponse { get; set; }
    }
}
