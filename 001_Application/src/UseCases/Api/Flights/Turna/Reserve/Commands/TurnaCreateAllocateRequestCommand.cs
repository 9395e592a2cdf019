/*
 * MediatR request answered with a TurnaAllocateRequestDTOModel, built from the client provider,
 * the stored flight search and the chosen search proposal it carries.
 */
using Application.DTOs.Api.Flights.Turna.Reserve.Allocate;
using Application.DTOs.Api.Partners;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Reserve.Commands
{
    public class TurnaCreateAllocateRequestCommand: IRequest<TurnaAllocateRequestDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchesModel flightSearch { get; set; }
        public FlightSearchProposalsModel flightSearchProposal { get; set; }
    }
}
