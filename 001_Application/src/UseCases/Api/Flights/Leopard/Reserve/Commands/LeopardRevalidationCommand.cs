/*
 * Requests a Leopard revalidation with the client provider and the reservation id. The
 * revalidation request is declared nullable and is handed on as it is.
 */
using Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Reserve.Commands
{
	public class LeopardRevalidationCommand : IRequest<ApiResponse<LeopardRevalidateResponseDTOModel>>
	{
		public ClientProvidersDTOModel ClientProvider { get; set; }
		public string ReservationID { get; set; }
		public LeopardRevalidateRequestDTOModel? LeopardRevalidateRequest { get; set; }
	}
}
