/*
 * Reserves a BiletInfo flight proposal with a single MediatR command that builds the system
 * booking response from the reservation id, client provider and search proposal. No separate
 * provider call precedes it here. The flight search and the rest of the booking request are not
 * passed on.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.UseCases.Api.Flights.BiletInfo.Reserve.Commands;
using Domain.Enums;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.BiletInfo
{
    public class BiletInfoReserveService : IFlightReserveProviderService
    {
        #region Private Properties
        private readonly IMediator _mediator;
        #endregion

        #region Public Properties
        public ProviderType ProviderType => ProviderType.BiletInfo;
        #endregion

        #region Constructors
        public BiletInfoReserveService(IMediator mediator)
        {
            _mediator = mediator;
        }
        #endregion

        #region Public Methods
        public async Task<BookingResponseDTOModel> Handle(BookingRequestDTOModel reserveRequest, ClientProvidersDTOModel clientProvider, FlightSearchesModel flightSearch, FlightSearchProposalsModel flightSearchProposal)
        {
            //Response
            BiletInfoCreateSystemReserveResponseCommand biletInfoReserveCommand = new()
            {
                ReservationID = reserveRequest.ReservationID,
                ClientProvider = clientProvider,
                FlightSearchProposal = flightSearchProposal
            };
            // The command's result is returned unchanged; no success check is made here.
            BookingResponseDTOModel bookingResponse = await _mediator.Send(biletInfoReserveCommand);

            //Return
            return bookingResponse;
        }
        #endregion
    }
}
