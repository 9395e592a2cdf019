/*
 * MediatR query that identifies one booking request by its ReservationID string and expects a
 * RequestsModel back.
 */
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.System.Requests.Queries
{
    public class GetRequestQuery : IRequest<RequestsModel>
    {
        public string ReservationID { get; set; }
    }
}
