/*
 * Input for turning the supplier's reservation outcome into the system's booking response. The
 * handler reads CanReserve to choose its source: either the make-reservation result, or the
 * price-detail identifiers together with OfferId.
 */
using Application.DTOs.Api.Flights.AirviaTech.Reserve.MakeReservation;
using Application.DTOs.Api.Flights.AirviaTech.Reserve.PriceDetail;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Reserve.Commands
{
    public class AirviaTechCreateSystemReserveResponseCommand : IRequest<BookingResponseDTOModel>
    {
        public BookingRequestDTOModel ReserveRequest { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchProposalsModel FlightSearchProposal { get; set; }

        /// <summary>
        /// When this is false, the handler reports success without reading the make-reservation
        /// result. It then builds ReservationIDEx from transactionId, priceDetailId and OfferId.
        /// </summary>
        public bool CanReserve { get; set; }

        public AirviaTechPriceDetailResponseDTOModel AirviaTechPriceDetailsResponse { get; set; }
        public string OfferId { get; set; }

        /// <summary>
        /// Consulted for success only when CanReserve is true; its messages and order/PNR pairs are
        /// also read then. The first order's lastTicketDate can shorten the time limit whenever
        /// this response is present.
        /// </summary>
        public ApiResponse<AirviaTechMakeReservationResponseDTOModel> AirviaTechMakeReservationResponse { get; set; }
    }
}
