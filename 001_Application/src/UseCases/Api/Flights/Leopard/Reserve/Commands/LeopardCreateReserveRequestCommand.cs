/*
 * Holds the inputs for building a Leopard reserve request: the system booking request and the
 * stored flight search proposal.
 */
using Application.DTOs.Api.Flights.Leopard.Reserve;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Reserve.Commands
{
	public class LeopardCreateReserveRequestCommand : IRequest<LeopardReserveRequestDTOModel>
	{
		public BookingRequestDTOModel request { get; set; }
		public FlightSearchProposalsModel flightSearchProposal { get; set; }
	}
}
