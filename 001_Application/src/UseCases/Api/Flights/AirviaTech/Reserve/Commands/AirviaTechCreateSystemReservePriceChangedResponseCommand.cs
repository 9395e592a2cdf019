/*
 * Command data for building a reservation response when the price has changed. It holds the
 * booking request in ReserveReques together with the client provider, the chosen flight proposal
 * and the supplier's price-detail response.
 */
using Application.DTOs.Api.Flights.AirviaTech.Reserve.PriceDetail;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Reserve.Commands
{
    public class AirviaTechCreateSystemReservePriceChangedResponseCommand : IRequest<BookingResponseDTOModel>
    {
        public BookingRequestDTOModel ReserveReques { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchProposalsModel FlightSearchProposal { get; set; }
        public AirviaTechPriceDetailResponseDTOModel AirviaTechPriceDetailResponse { get; set; }
    }
}
