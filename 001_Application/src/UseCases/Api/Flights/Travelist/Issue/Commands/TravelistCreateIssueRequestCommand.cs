/*
 * Internal MediatR command that hands a stored reservation request to the handler that turns it
 * into a booking request body.
 */
using MediatR;
using Domain.Models.Bookings;
using Domain.Enums;
using Application.DTOs.Api.Flights.Travelist.Issue.Book;

namespace Application.UseCases.Api.Flights.Travelist.Issue.Commands
{
    internal class TravelistCreateIssueRequestCommand : IRequest<TravelistBookingRequestDTOModel>
    {
        public RequestsModel ReserveRequest { get; set; }
    }
}
