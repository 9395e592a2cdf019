/*
 * Holds the inputs for turning a Leopard reserve result into the system booking response. These
 * are the client provider, the reservation id, the stored search proposal, and Leopard's reserve
 * response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Leopard.Reserve;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Reserve.Commands
{
	public class LeopardCreateSystemReserveResponseCommand : IRequest<BookingResponseDTOModel>
	{
		public ClientProvidersDTOModel ClientProvider { get; set; }
		public string reservationID { get; set; }
		public FlightSearchProposalsModel flightSearchProposal { get; set; }
		public ApiResponse<LeopardReserveResponseDTOModel> leopardReserveResponse { get; set; }
	}
}
