/*
 * MediatR request answered with an ApiResponse of TurnaAllocateResponseDTOModel. It bundles the
 * client provider, the reservation id, the chosen search proposal and an already built allocate
 * request body.
 */
using Application.DTOs.Api.Flights.Turna.Reserve.Allocate;
using Application.Objects.Shared;
using Domain.MongoModels.Bookings;
using MediatR;
using Application.DTOs.Api.Partners;
namespace Application.UseCases.Api.Flights.Turna.Reserve.Commands
{
    public class TurnaAllocateCommand: IRequest<ApiResponse<TurnaAllocateResponseDTOModel>>
    {
      
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string reservationID { get; set; }
        public FlightSearchProposalsModel flightSearchProposal { get; set; }
        public TurnaAllocateRequestDTOModel turnaAllocateRequest { get; set; }
    }
}
