/*
 * Requests a Leopard ticket issue for a stored reserve request. The handler reads the provider
 * reference and the reservation id from reserveRequest.
 */
using Application.DTOs.Api.Flights.Leopard.Issue;
using Application.DTOs.Api.Flights.Leopard.Reserve;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Issue.Commands
{	
	public class LeopardIssueCommand : IRequest<ApiResponse<LeopardIssueResponseDTOModel>>
	{
		public ClientProvidersDTOModel ClientProvider { get; set; }
		public RequestsModel reserveRequest { get; set; }
	}
}
