/*
 * MediatR request carrying a stored issue request and an earlier Travelist order retrieval
 * response, answered with a RetrieveTicketInfoDTOModel.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.DTOs.Api.Flights.Travelist.Retrieve.Order;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Retrieve.Queries
{
    public partial class TravelistGetTicketsInfoQuery : IRequest<RetrieveTicketInfoDTOModel>
    {
        public RequestsModel IssueRequest { get; set; }
        public ApiResponse<TravelistOrderResponseDTOModel> TravelistRetrieveResponse { get; set; }
    }
}
