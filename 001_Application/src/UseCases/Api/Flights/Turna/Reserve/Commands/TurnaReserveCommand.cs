/*
 * MediatR request that sends an already built reserve body to the provider. Its handler also
 * passes reservationID and the proposal's FlightProposalReferenceEx.
 */
using MediatR;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.MongoModels.Bookings;
using Application.DTOs.Api.Flights.Turna.Reserve.Reserve;

namespace Application.UseCases.Api.Flights.Turna.Reserve.Commands
{
    public class TurnaReserveCommand:IRequest<ApiResponse<TurnaReserveResponseDTOModel>>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string reservationID { get; set; }
        public FlightSearchProposalsModel flightSearchProposal { get; set; }
        public TurnaReserveRequestDTOModel turnaReserveRequest { get; set; }
    }
}
