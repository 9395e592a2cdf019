/*
 * Wraps a retrieve response so the tickets-info handler can map it into the system ticket model.
 * The response's success flag passes straight through.
 */
using Application.DTOs.Api.Flights.Airtour.Retrieve;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Retrieve.Queries
{
    public class AirtourGetTicketsInfoQuery : IRequest<RetrieveTicketInfoDTOModel>
    {
        public ApiResponse<AirtourRetrievePNRResponseDTOModel> AirtourRetrieveResponse { get; set; }
    }
}
