/*
 * Wraps a Sepehr status response, as returned by the retrieve query, so it can be flattened into
 * the system's ticket info model.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Retrieve.Queries
{
    public class SepehrGetTicketsInfoQuery : IRequest<RetrieveTicketInfoDTOModel>
    {
        public Objects.Shared.ApiResponse<DTOs.Api.Flights.Sepehr.Retrieve.GetStatus.ResponseModel.SepehrStatusResponseDTOModel> SepehrRetrieveResponse { get; set; }
    }
}
