/*
 * Carries the provider ticket retrieval reply, whose success flag and nested itinerary are read to
 * build the system ticket-info model.
 */
using Application.DTOs.Api.Flights.Leopard.Retrieve;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Retrieve.Queries;

public class LeopardGetTicketsInfoQuery:IRequest<RetrieveTicketInfoDTOModel>
{
	public ApiResponse<LeopardTicketResponseDTOModel> LeopardRetrieveResponse { get; set; }
}
