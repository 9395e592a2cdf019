/*
 * Requests a Leopard reservation. It carries the client-provider pairing, the reservation id and
 * the Leopard-format reserve request, and it expects Leopard's reserve response wrapped in
 * ApiResponse.
 */
using Application.DTOs.Api.Flights.Leopard.Reserve;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Reserve.Commands
{
    public class LeopardReserveCommand: IRequest<ApiResponse<LeopardReserveResponseDTOModel>>
	{
		public ClientProvidersDTOModel ClientProvider { get; set; }
		public string reservationID { get; set; }
		public LeopardReserveRequestDTOModel leopardReserveRequestDTOModel { get; set; }
	}
	
}
