/*
 * MediatR command holding the availability reply and the cached search proposal, which its handler
 * compares to build the system's reserve response.
 */
using Application.DTOs.Api.Flights.Asialuxe.Reserve.CheckAvailability.Response;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Reserve.Commands
{
    public class AsialuxeCreateSystemReserveResponseCommand : IRequest<BookingResponseDTOModel>
    {
        public string ReservationID { get; set; }

        public ClientProvidersDTOModel ClientProvider { get; set; }

        /// <summary>
        /// TotalPriceRef is compared with the provider's quoted price to decide success. TotalPrice
        /// is what the response reports.
        /// </summary>
        public FlightSearchProposalsModel FlightSearchProposal { get; set; }

        public ApiResponse<AsialuxeCheckAvailabilityResponseDTOModel> AsialuxeCheckAvailabilityResponse { get; set; }
    }
}
