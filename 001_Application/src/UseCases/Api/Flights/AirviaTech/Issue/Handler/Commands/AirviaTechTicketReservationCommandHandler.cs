/*
 * Builds an AirviaTech ticket-reservation request from a stored reservation and sends it through
 * the ticket-reservation REST client, returning the client's wrapped issue response unchanged.
 */
using Application.Contracts.Infrastructure.Api.Flights.AirviaTech;
using Application.DTOs.Api.Flights.AirviaTech.Issue.Shared;
using Application.DTOs.Api.Flights.AirviaTech.Issue.TicketReservation;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.AirviaTech.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Issue.Handler.Commands
{
    public class AirviaTechTicketReservationCommandHandler
        : IRequestHandler<AirviaTechTicketReservationCommand, ApiResponse<AirviaTechIssueResponseDTOModel>>
    {
        private readonly IAirviaTechTicketReservationRestClient _airviaTechTicketReservationRestClient;

        public AirviaTechTicketReservationCommandHandler(
            IAirviaTechTicketReservationRestClient airviaTechTicketReservationRestClient)
        {
            _airviaTechTicketReservationRestClient = airviaTechTicketReservationRestClient;
        }

        public async Task<ApiResponse<AirviaTechIssueResponseDTOModel>> Handle(AirviaTechTicketReservationCommand inputParams, CancellationToken cancellationToken)
        {
            // Here transactionId is the stored ReservationID. orderId is the text of
            // ReservationIDEx before the first '/', trimmed and converted to Int32. For example,
            // "12345 / X" gives 12345. Text that is not numeric throws FormatException, and a
            // value beyond Int32 throws OverflowException.
            var ticketReservationRequest = new AirviaTechTicketReservationRequestDTOModel()
            {
                languageCode = "EN",
                requestDate = null,
                transactionId = inputParams.ReserveRequest.ReservationID,
                orderId = Convert.ToInt32(inputParams.ReserveRequest.ReservationIDEx.Split('/')[0].Trim()),
                clientReference = inputParams.ReserveRequest.Reference
            };

            return await _airviaTechTicketReservationRestClient.SendRequest(ticketReservationRequest, inputParams.ReserveRequest.ReservationID, inputParams.ClientProvider);
        }
    }
}
