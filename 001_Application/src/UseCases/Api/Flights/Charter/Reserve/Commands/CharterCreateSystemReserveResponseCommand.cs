/*
 * MediatR request bundling the charter flight-book result with the reservation ID, the booked
 * search proposal and the client provider, so its handler can express the outcome as a system
 * BookingResponseDTOModel.
 */
using Application.DTOs.Api.Flights.Charter.Reserve.FlightBook;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Objects.Shared;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Reserve.Commands
{
    public class CharterCreateSystemReserveResponseCommand : IRequest<BookingResponseDTOModel>
    {
        public DTOs.Api.Partners.ClientProvidersDTOModel ClientProvider { get; set; }

        public string reservationID { get; set; }
        public FlightSearchProposalsModel flightSearchProposal { get; set; }
        public ApiResponse<CharterBaseResonseDTOModel<CharterFlightBookResponseResultDTOModel>> CharterFlightBookResponseResult { get; set; }
    }
}
