/*
 * Input for sending a reservation to the supplier. Passengers come from ReserveRequest, the first
 * route group from FlightSearchProposal, and transactionId and priceDetailId from the price-detail
 * response. The handler returns the supplier's reply wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.AirviaTech.Reserve.MakeReservation;
using Application.DTOs.Api.Flights.AirviaTech.Reserve.PriceDetail;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Reserve.Commands
{
    internal class AirviaTechMakeReservationCommand : IRequest<ApiResponse<AirviaTechMakeReservationResponseDTOModel>>
    {
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchProposalsModel FlightSearchProposal { get; set; }
        public BookingRequestDTOModel ReserveRequest { get; set; }
        public AirviaTechPriceDetailResponseDTOModel AirviaTechPriceDetailsResponse { get; set; }
        /// <summary>
        /// Sent as the only entry of the request's offerIds list.
        /// </summary>
        public string OfferId { get; set; }
    }
}
