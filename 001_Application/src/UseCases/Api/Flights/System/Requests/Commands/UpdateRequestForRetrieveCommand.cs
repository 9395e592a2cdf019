/*
 * Internal MediatR command carrying a reservation id and retrieved ticket info, consumed by
 * UpdateRequestForRetrieveCommandHandler.
 */
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.DTOs.Api.Flights.System.Search.Request;
using MediatR;

namespace Application.UseCases.Api.Flights.System.Requests.Commands
{
    internal class UpdateRequestForRetrieveCommand : IRequest<Unit>
    {
        public string ReservationID { get; set; }
        public RetrieveTicketInfoDTOModel RetrieveTicketInfo { get; set; }
    }
}
