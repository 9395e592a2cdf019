/*
 * Reserves an Airvia flight proposal through Paximum in two provider steps. A begin-transaction
 * call prices the offer, and a set-reservation-info call then submits the booking details. Between
 * the two, the begun sale price is compared with the proposal's TotalPriceRef. A failed begin
 * produces a failed system response and stops there. A price gap above the configured limit
 * produces a price-changed response, which may be recalculated before the reservation goes on. The
 * canContinueReservation flag and the nullable reserveResponse together decide whether the second
 * step runs and which response is returned.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.UseCases.Api.Flights.Paximum.Reserve.Commands;
using Domain.Enums;
using Domain.MongoModels.Bookings;
using MediatR;
using Application.Objects.Shared;
using Microsoft.Extensions.Options;

namespace Application.Services.Api.Flight.Paximum
{
    public class PaximumReserveService : IFlightReserveProviderService
    {
        private readonly IMediator _mediator;
        /// <summary>
        /// Only PAXPriceChangeLimit is read from here. It is the tolerance allowed between the
        /// provider's sale price and the searched price.
        /// </summary>
        private readonly IOptions<AppConfig> _appConfig;
        public ProviderType ProviderType { get { return ProviderType.Airvia; } }


        public PaximumReserveService(IMediator mediator, IOptions<AppConfig> appConfig)
        {
            _mediator = mediator;
            _appConfig = appConfig;
        }

        public async Task<BookingResponseDTOModel> Handle(BookingRequestDTOModel reserveRequest, ClientProvidersDTOModel clientProvider,
            FlightSearchesModel flightSearch, FlightSearchProposalsModel flightSearchProposal)
        {
            // Stays null unless a price-changed or failed response is built. If it is still null
            // after the second provider step, the normal reserve response is created from that
            // step's result.
            BookingResponseDTOModel reserveResponse = null;

            var paximumBeginTransactionRequest = await _mediator.Send(new PaximumCreateBeginTransactionRequestCommand
            {
                ClientProvider = clientProvider,
                flightSearch = flightSearch,
                flightSearchProposal = flightSearchProposal
            });

            var paximumBeginTransactionResponse = await _mediator.Send(new PaximumBeginTransactionCommand
            {
                ClientProvider = clientProvider,
                reservationID = reserveRequest.ReservationID,
                paximumBeginTransactionRequest = paximumBeginTransactionRequest
            });

            // Becomes false on a failed begin, or when the price-changed response does not report
            // PriceChanged as true. In both cases set-reservation-info is skipped, and whatever
            // reserveResponse holds is returned.
            bool canContinueReservation = true;

            // Entered when the begin failed or the absolute price gap exceeds the limit, and the
            // || means the sale price is only read after a success. Example: sale 1050,
            // TotalPriceRef 1000 and limit 30 give a gap of 50, which is above 30, so the block
            // runs. With a limit of 60 the block is skipped and reserveResponse stays null. A gap
            // exactly equal to the limit does not count.
            if (!paximumBeginTransactionResponse.IsSuccess || Math.Abs(paximumBeginTransactionResponse.Response.Body.ReservationData.ReservationInfo.SalePrice.Amount - flightSearchProposal.TotalPriceRef) > (decimal)_appConfig.Value.PAXPriceChangeLimit)
            {
                // Repeats the test to tell the price-change case apart from a failed begin.
                if (paximumBeginTransactionResponse.IsSuccess && Math.Abs(paximumBeginTransactionResponse.Response.Body.ReservationData.ReservationInfo.SalePrice.Amount - flightSearchProposal.TotalPriceRef) > (decimal)_appConfig.Value.PAXPriceChangeLimit)
                {
                    reserveResponse = await _mediator.Send(new PaximumCreateSystemReservePriceChangedResponseCommand
                    {
                        ClientProvider = clientProvider,
                        reservationID = reserveRequest.ReservationID,
                        flightSearchProposal = flightSearchProposal,
                        paximumBeginTransactionResponse = paximumBeginTransactionResponse.Response
                    });
                    // Only a response flagged PriceChanged is replaced by the recalculated one,
                    // and reservation then continues while keeping it. Otherwise the
                    // unrecalculated response is returned and no reservation info is sent.
                    if (reserveResponse.PriceChanged == true)
                        reserveResponse = await _mediator.Send(new PaximumReservePriceChangedCalculationCommand
                        {
                            ClientProvider = clientProvider,
                            flightSearch = flightSearch,
                            flightSearchProposal = flightSearchProposal,
                            reserveResponse = reserveResponse
                        });
                    else
                        canContinueReservation = false;
                }
                else
                {
                    // A failed begin is reported through a failed-reserve response built from that
                    // same begin response.
                    canContinueReservation = false;
                    reserveResponse = await _mediator.Send(new PaximumCreateSystemReserveFailedResponseCommand
                    {
                        ClientProvider = clientProvider,
                        reservationID = reserveRequest.ReservationID,
                        flightSearchProposal = flightSearchProposal,
                        paximumBeginTransactionResponse = paximumBeginTransactionResponse.Response
                    });
                }

            }

            // Reached on a success within the limit, or after a recalculated price change. Both
            // paths build the reservation info request from the begin response.
            if (canContinueReservation)
            {

                var paximumSetReservationInfoRequest = await _mediator.Send(new PaximumCreateSetReservationInfoRequestCommand
                {
                    ClientProvider = clientProvider,
                    paximumBeginTransactionResponse = paximumBeginTransactionResponse.Response,
                    request = reserveRequest
                });

                var paximumSetReservationInfoResponse = await _mediator.Send(new PaximumSetReservationInfoCommand
                {
                    ClientProvider = clientProvider,
                    reservationID = reserveRequest.ReservationID,
                    paximumSetReservationInfoRequest = paximumSetReservationInfoRequest
                });

                // A price-changed response built earlier is kept, so the set-reservation-info
                // result is not mapped in that case.
                if (reserveResponse == null)
                {
                    reserveResponse = await _mediator.Send(new PaximumCreateSystemReserveResponseCommand
                    {
                        ClientProvider = clientProvider,
                        reservationID = reserveRequest.ReservationID,
                        flightSearchProposal = flightSearchProposal,
                        paximumSetReservationInfoResponse = paximumSetReservationInfoResponse
                    });
                }

            }
            return reserveResponse;

        }

    }
}
