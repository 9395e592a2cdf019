/*
 * Carries what the lock request is built from: the provider credentials, the original search with
 * its passenger counts, and the chosen proposal whose groups become the lock segments.
 */
using Application.DTOs.Api.Flights.Sepehr.Reserve.Lock.Request;
using Application.DTOs.Api.Partners;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Reserve.Commands
{
    public class SepehrCreateLockRequestCommand : IRequest<SepehrLockRequestDTOModel>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchesModel flightSearch { get; set; }
        public FlightSearchProposalsModel flightSearchProposal { get; set; }
    }
}
