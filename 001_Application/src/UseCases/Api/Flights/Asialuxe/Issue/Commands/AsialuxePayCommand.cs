/*
 * MediatR command that pays for an Asialuxe booking. Its handler puts OrderId into the pay request
 * body and sends it with ClientProvider and ReservationID.
 */
using Application.DTOs.Api.Flights.Asialuxe.Issue.PayFlight.Request;
using Application.DTOs.Api.Flights.Asialuxe.Issue.PayFlight.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Issue.Commands
{
    public class AsialuxePayCommand : IRequest<ApiResponse<AsialuxePayFlightResponseDTOModel>>
    {
        /// <summary>
        /// Copied into order_id of AsialuxePayFlightRequestDTOModel; it is the only field the
        /// handler sets on that body.
        /// </summary>
        public int OrderId { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public string ReservationID { get; set; }
    }
}
