/*
 * Reserves an AirviaTech flight proposal in up to four MediatR steps. Price details are fetched
 * first, then the applicable price for the proposal is chosen, then its total is compared with the
 * searched price, and finally a reservation is made when the proposal reference allows it. A
 * failing step returns early with a system response built from the price details, so each later
 * step runs only after the earlier ones passed. The price-detail response and the chosen offer id
 * feed every later command, and the final response is built whether or not a reservation was made.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.UseCases.Api.Flights.AirviaTech.Reserve.Commands;
using Application.UseCases.Api.Flights.AirviaTech.Reserve.Queries;
using Application.Objects.Shared;
using Application.DTOs.Api.Flights.AirviaTech.Reserve.PriceDetail;
using Application.DTOs.Api.Flights.AirviaTech.Reserve.MakeReservation;
using Domain.Enums;
using Domain.MongoModels.Bookings;
using Microsoft.Extensions.Options;
using MediatR;
using Application.Contracts.Application.Utilities.Api;

namespace Application.Services.Api.Flight.AirviaTech
{
    public class AirviaTechReserveService : IFlightReserveProviderService
    {
        #region Private Properties
        private readonly IMediator _mediator;
        /// <summary>
        /// Supplies PAXPriceChangeLimit, read through Value on every call.
        /// </summary>
        private readonly IOptions<AppConfig> _appConfig;
        /// <summary>
        /// Used only for the price-change comparison.
        /// </summary>
        private readonly IFlightUtilities _flightUtilities;
        #endregion

        #region Public Properties
        public ProviderType ProviderType => ProviderType.AirviaTech;
        #endregion

        #region Constructors
        public AirviaTechReserveService(
            IMediator mediator,
            IOptions<AppConfig> appConfig,
            IFlightUtilities flightUtilities
            )
        {
            _mediator = mediator;
            _appConfig = appConfig;
            _flightUtilities = flightUtilities;
        }
        #endregion

        #region Public Methods
        public async Task<BookingResponseDTOModel> Handle(BookingRequestDTOModel reserveRequest, ClientProvidersDTOModel clientProvider, FlightSearchesModel flightSearch, FlightSearchProposalsModel flightSearchProposal)
        {
            //PriceDetail
            ApiResponse<AirviaTechPriceDetailResponseDTOModel> priceResponse = await _mediator.Send(new AirviaTechPriceDetailQuery()
            {
                ReservationID = reserveRequest.ReservationID,
                ClientProvider = clientProvider,
                FlightSearchProposal = flightSearchProposal
            });

            // The failed-response command still receives whatever priceResponse.Response holds,
            // with the fixed error code "-1" marking failure at this step.
            if (!priceResponse.IsSuccess)
            {
                return await _mediator.Send(new AirviaTechCreateSystemReserveFailedResponseCommand() 
                {
                    ReserveRequest = reserveRequest,
                    ClientProvider = clientProvider,
                    FlightSearchProposal = flightSearchProposal,
                    AirviaTechPriceDetailResponse = priceResponse.Response,
                    CustomeErrorCode = "-1",
                    CustomeErrorMessage = "The price details could not be retrieved."
                });
            }

            //Applicable Price
            var applicablePriceStatus = await _mediator.Send(new AirviaTechGetApplicablePriceQuery() { ApplicablePrices = priceResponse.Response.applicablePrices, FlightProposalReferenceEx = flightSearchProposal.FlightProposalReferenceEx });
            
            // When IsOk is false, the status's own Code and Message are passed through as the
            // error instead of a fixed code.
            if (!applicablePriceStatus.IsOk)
            {
                return await _mediator.Send(new AirviaTechCreateSystemReserveFailedResponseCommand()
                {
                    ReserveRequest = reserveRequest,
                    ClientProvider = clientProvider,
                    FlightSearchProposal = flightSearchProposal,
                    AirviaTechPriceDetailResponse = priceResponse.Response,
                    CustomeErrorCode = applicablePriceStatus.Code,
                    CustomeErrorMessage = applicablePriceStatus.Message
                });
            }

            //Check Price Limit
            if (_flightUtilities.IsPriceChanged(applicablePriceStatus.Data.totalPrice.totalAmount, flightSearchProposal.TotalPriceRef, _appConfig.Value.PAXPriceChangeLimit))
            {
                // Reached when IsPriceChanged returns true for the applicable total, the searched
                // TotalPriceRef and the configured limit. The caller gets a price-changed
                // response, and no reservation is attempted.
                var priceChangedResponse = await _mediator.Send(new AirviaTechCreateSystemReservePriceChangedResponseCommand()
                {
                    ReserveReques = reserveRequest,
                    ClientProvider = clientProvider,
                    FlightSearchProposal = flightSearchProposal,
                    AirviaTechPriceDetailResponse = priceResponse.Response
                });

                return priceChangedResponse;
            }

            //Can Reserve
            bool canReserve = false;
            // This is the same third pipe-separated field the issue service reads, and only "1"
            // allows a reservation call here. For example, "x|y|1" gives true and "x|y|0" gives
            // false. A reference with fewer than three fields throws.
            canReserve = flightSearchProposal.FlightProposalReferenceEx.Split('|')[2] == "1";

            //MakeReservation
            ApiResponse<AirviaTechMakeReservationResponseDTOModel> makeReservationResponse = null;
            // When canReserve is false, no reservation call is made and makeReservationResponse
            // stays null. The response command then receives CanReserve = false together with that
            // null.
            if (canReserve)
            {
                // The offer id from the applicable price is passed here and again to the response
                // command, so both work on the same offer.
                makeReservationResponse = await _mediator.Send(new AirviaTechMakeReservationCommand()
                {
                    ClientProvider = clientProvider,
                    FlightSearchProposal = flightSearchProposal,
                    ReserveRequest = reserveRequest,
                    AirviaTechPriceDetailsResponse = priceResponse.Response,
                    OfferId = applicablePriceStatus.Data.offerId,
                });
            }

            //Response
            BookingResponseDTOModel apiBookingResponse = await _mediator.Send(new AirviaTechCreateSystemReserveResponseCommand()
            {
                ReserveRequest = reserveRequest,
                ClientProvider = clientProvider,
                FlightSearchProposal = flightSearchProposal,
                CanReserve = canReserve,
                AirviaTechPriceDetailsResponse = priceResponse.Response,
                OfferId = applicablePriceStatus.Data.offerId,
                AirviaTechMakeReservationResponse = makeReservationResponse
            });

            return apiBookingResponse;
        }
        #endregion
    }
}
