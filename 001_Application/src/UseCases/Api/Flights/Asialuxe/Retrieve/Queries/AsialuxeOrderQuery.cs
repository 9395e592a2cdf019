/*
 * MediatR request that carries only a stored issue request and is answered with the provider's
 * flight order response, wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Asialuxe.Retrieve.FlightOrder.Response;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Retrieve.Queries
{
    public class AsialuxeOrderQuery : IRequest<ApiResponse<AsialuxeFlightOrderResponseDTOModel>>
    {
        public RequestsModel IssueRequest { get; set; }
    }
}
