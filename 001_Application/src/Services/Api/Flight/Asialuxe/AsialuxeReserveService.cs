/*
 * Reserves an Asialuxe flight proposal by checking availability with the provider and converting
 * the result into the system booking response. The two MediatR commands run in order with no check
 * between them, so the response command gets the availability result whether it succeeded or not.
 * The reservation id and client provider go to both commands.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.Flights.Asialuxe.Reserve.CheckAvailability.Request;
using Application.DTOs.Api.Flights.Asialuxe.Reserve.CheckAvailability.Response;
using Application.UseCases.Api.Flights.Asialuxe.Reserve.Commands;
using Domain.Enums;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Asialuxe
{
    public class AsialuxeReserveService : IFlightReserveProviderService
    {
        #region Private Properties
        private readonly IMediator _mediator;
        #endregion

        #region Public Properties
        public ProviderType ProviderType => ProviderType.Asialuxe;
        #endregion

        #region Constructors
        public AsialuxeReserveService(IMediator mediator)
        {
            _mediator = mediator;
        }
        #endregion

        #region Public Methods
        public async Task<BookingResponseDTOModel> Handle(BookingRequestDTOModel reserveRequest, ClientProvidersDTOModel clientProvider, FlightSearchesModel flightSearch, FlightSearchProposalsModel flightSearchProposal)
        {   
            // The whole FlightProposalReferenceEx string is used unchanged as buy_id. Unlike the
            // AirviaTech services, it is not split into pipe-separated fields.
            AsialuxeCheckAvailabilityCommand asialuxeCheckAvailabilityCommand = new()
            {
                ReservationID = reserveRequest.ReservationID,
                ClientProvider = clientProvider,
                AsialuxeCheckAvailabilityRequest = new AsialuxeCheckAvailabilityRequestDTOModel()
                {
                    buy_id = flightSearchProposal.FlightProposalReferenceEx
                }
            };
            var asialuxeCheckAvailabilityFlightSearchResponse = await _mediator.Send(asialuxeCheckAvailabilityCommand);

            AsialuxeCreateSystemReserveResponseCommand asialuxeCreateSystemReserveResponseCommand = new()
            {
                ReservationID = reserveRequest.ReservationID,
                ClientProvider = clientProvider,
                FlightSearchProposal = flightSearchProposal,
                AsialuxeCheckAvailabilityResponse = asialuxeCheckAvailabilityFlightSearchResponse
            };
            // The proposal stored at search time goes to the response command together with the
            // availability result, and that command's output is returned as-is.
            BookingResponseDTOModel bookingResponse = await _mediator.Send(asialuxeCreateSystemReserveResponseCommand);

            //Return
            return bookingResponse;
        }
        #endregion
    }
}
