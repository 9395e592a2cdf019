/*
 * Holds the inputs for building the system booking response when a Leopard reservation fails.
 * These are the client provider, reservation id, search proposal, revalidation response and stored
 * search, plus an optional flight error code that may stay null.
 */
using Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.Enums.Api;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Reserve.Commands
{
	public class LeopardCreateSystemReserveFailedResponseCommand : IRequest<BookingResponseDTOModel>
	{
		public ClientProvidersDTOModel ClientProvider { get; set; }
		public string reservationID { get; set; }
		public FlightSearchProposalsModel flightSearchProposal { get; set; }
		public LeopardRevalidateResponseDTOModel leopardRevalidateResponse { get; set; }
		public FlightSearchesModel flightSearch { get; set; }
		public FlightErrorCode? FlightErrorCode { get; set; }
	}
}
