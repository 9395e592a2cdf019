/*
 * MediatR request that pairs a stored issue request with the provider's flight order API response.
 * Whatever handles it answers with a RetrieveTicketInfoDTOModel.
 */
using Application.DTOs.Api.Flights.Asialuxe.Retrieve.FlightOrder.Response;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Retrieve.Queries
{
    public class AsialuxeGetTicketsInfoQuery : IRequest<RetrieveTicketInfoDTOModel>
    {
        public RequestsModel IssueRequest { get; set; }
        public ApiResponse<AsialuxeFlightOrderResponseDTOModel> AsialuxeFlightOrderResponse { get; set; }
    }
}
