/*
 * MediatR query holding the Asialuxe booking reply and context that its handler maps onto the
 * system's issue response.
 */
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Response;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Issue.Queries
{
    internal class AsialuxeCreateSystemIssueResponseQuery : IRequest<IssueTicketResponseDTOModel>
    {
        public ApiResponse<AsialuxeBookFlightResponseDTOModel> AsialuxeBookFlightResponse { get; set; }

        public ClientProvidersDTOModel ClientProvider { get; set; }

        /// <summary>
        /// Copied into the response's ReservationID as given. The handler does not read it from
        /// ReserveRequest.
        /// </summary>
        public string ReservationID { get; set; }

        public RequestsModel ReserveRequest { get; set; }
    }
}
