/*
 * Input for building the system-level issue result: the raw booking ApiResponse, the client's
 * provider settings, the ReservationID and the stored reservation request, whose proposal price
 * and fallback reference are copied into the result.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using Domain.Models.Bookings;
using MediatR;
using Application.DTOs.Api.Flights.Travelist.Issue.Book;
using Application.Objects.Panel;
using Application.Objects.Shared;
using Application.DTOs.Api.Partners;

namespace Application.UseCases.Api.Flights.Travelist.Issue.Commands
{
    internal class TravelistCreateSystemIssueResponseCommand : IRequest<IssueTicketResponseDTOModel>
    {
        public ApiResponse<TravelistBookingResponseDTOModel> TravelistBookingResponse { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string ReservationID { get; set; }
        public RequestsModel ReserveRequest { get; set; }
    }
}
