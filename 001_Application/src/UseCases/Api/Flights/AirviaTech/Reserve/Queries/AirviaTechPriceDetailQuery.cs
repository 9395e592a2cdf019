/*
 * Carries what the price detail query needs: the reservation ID becomes the transaction ID, and
 * the proposal reference supplies the offer IDs.
 */
using Application.DTOs.Api.Flights.AirviaTech.Reserve.PriceDetail;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Reserve.Queries;
internal class AirviaTechPriceDetailQuery : IRequest<ApiResponse<AirviaTechPriceDetailResponseDTOModel>>
{
    public string ReservationID { get; set; }
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public FlightSearchProposalsModel FlightSearchProposal { get; set; }
}
