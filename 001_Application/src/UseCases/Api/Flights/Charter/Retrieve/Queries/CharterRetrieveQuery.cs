/*
 * MediatR query wrapping a stored booking request record; its handler reads ReservationIDEx,
 * ReservationID, ClientId and the flight proposal's provider from it to fetch the charter order.
 */
using Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Retrieve.Queries
{
    public class CharterRetrieveQuery : IRequest<ApiResponse<CharterBaseResonseDTOModel<CharterFlightOrderRetrieveResponseResultDTOModel>>>
    {
        public RequestsModel issueRequest { get; set; }
    }
}
