/*
 * MediatR command for the offer check made before reserving, carrying the ReservationID, the
 * client's provider settings and the check-offer request body.
 */
using Application.DTOs.Api.Flights.Travelist.Reserve.CheckOffer;
using Application.DTOs.Api.Partners;
using Application.Objects.Panel;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Reserve.Commands
{
    public class TravelistCheckOfferCommand : IRequest<ApiResponse<TravelistCheckOfferResponseDTOModel>>
    {
        public string ReservationID { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public TravelistCheckOfferRequestDTOModel TravelistCheckOfferRequest { get; set; }
    }
}
