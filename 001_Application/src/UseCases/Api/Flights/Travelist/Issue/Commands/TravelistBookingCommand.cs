/*
 * MediatR command carrying what the booking REST client needs for one issue call: the ready-built
 * request body, the client's provider settings and the ReservationID.
 */
using Application.DTOs.Api.Flights.Travelist.Issue.Book;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Issue.Commands
{
    public class TravelistBookingCommand : IRequest<ApiResponse<TravelistBookingResponseDTOModel>>
    {
        public TravelistBookingRequestDTOModel TravelistBookingRequest { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string ReservationID { get; set; }
    }
}
