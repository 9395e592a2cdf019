/*
 * MediatR command that books a flight with Asialuxe. AsialuxeBookCommandHandler passes its three
 * values unchanged to IAsialuxeBookRestClient.SendRequest.
 */
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Request;
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Issue.Commands
{
    public class AsialuxeBookCommand : IRequest<ApiResponse<AsialuxeBookFlightResponseDTOModel>>
    {
        /// <summary>
        /// Same type that AsialuxeCreateBookRequestQueryHandler returns, so that output can be
        /// assigned here directly.
        /// </summary>
        public AsialuxeBookFlightRequestDTOModel AsialuxeBookingRequest { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string ReservationID { get; set; }
    }
}
