/*
 * Holds the inputs for building a Leopard revalidation request: the client-provider pairing and
 * the stored flight search proposal.
 */
using Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate;
using Application.DTOs.Api.Partners;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Reserve.Commands
{
	public class LeopardCreateRevalidationRequestCommand : IRequest<LeopardRevalidateRequestDTOModel>
	{		
		public ClientProvidersDTOModel ClientProvider { get; set; }
		public FlightSearchProposalsModel flightSearchProposal { get; set; }
	}
}
