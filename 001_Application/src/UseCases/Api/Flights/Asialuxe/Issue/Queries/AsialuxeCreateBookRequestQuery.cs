/*
 * MediatR query whose handler turns a stored reservation into an Asialuxe booking request body.
 */
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Request;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Issue.Queries
{
    internal class AsialuxeCreateBookRequestQuery : IRequest<AsialuxeBookFlightRequestDTOModel>
    {
        /// <summary>
        /// Must contain at least one passenger, along with EMail and ReservationIDEx, which the
        /// handler copies into the body.
        /// </summary>
        public RequestsModel ReserveRequest { get; set; }
    }
}
