/*
 * Carries the basket retrieval response, whose success flag, products and passengers the ticket
 * info handler turns into ticket rows.
 */
using Application.DTOs.Api.Flights.Turna.Retrieve;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Retrieve.Queries;
public class TurnaGetTicketsInfoQuery : IRequest<RetrieveTicketInfoDTOModel>
{
    public ApiResponse<TurnaGetBasketResponseDTOModel> TurnaRetrieveResponse { get; set; }
}
