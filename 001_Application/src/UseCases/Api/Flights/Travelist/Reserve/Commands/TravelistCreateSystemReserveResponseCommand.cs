/*
 * Input for turning an offer-check answer into the system reserve response: the ReservationID, the
 * client's provider settings, the search proposal whose TotalPriceRef and TotalPrice are compared
 * and reported, and the raw check-offer ApiResponse.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Utilities;
using MediatR;
using Application.Enums.Shared;
using Domain.MongoModels.Bookings;
using Application.DTOs.Api.Flights.Travelist.Reserve.CheckOffer;
using Application.Objects.Shared;
using Application.DTOs.Api.Partners;

namespace Application.UseCases.Api.Flights.Travelist.Reserve.Commands
{
    public class TravelistCreateSystemReserveResponseCommand : IRequest<BookingResponseDTOModel>
    {
        public string ReservationID { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchProposalsModel FlightSearchProposal { get; set; }
        public ApiResponse<TravelistCheckOfferResponseDTOModel> TravelistCheckOfferResponse { get; set; }
    }
}
