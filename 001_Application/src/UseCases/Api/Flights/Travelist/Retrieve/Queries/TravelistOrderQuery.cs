/*
 * MediatR request carrying an issue request, answered with the Travelist order response wrapped in
 * ApiResponse.
 */
using Application.DTOs.Api.Flights.Travelist.Retrieve.Order;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Retrieve.Queries
{
    public class TravelistOrderQuery : IRequest<ApiResponse<TravelistOrderResponseDTOModel>>
    {
        public RequestsModel IssueRequest { get; set; }
    }
}
