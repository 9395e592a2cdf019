/*
 * Requests ticket details from the provider for a stored booking request. The handler reads the
 * reservation ID, client ID and chosen flight proposal from issueRequest.
 */
using Application.DTOs.Api.Flights.Leopard.Retrieve;
using Application.DTOs.Api.Flights.Leopard.Reserve;
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Retrieve.Queries;

public class LeopardTicketQuery:IRequest<ApiResponse<LeopardTicketResponseDTOModel>>
{
	public RequestsModel issueRequest { get; set; }
}
