/*
 * Converts a charter flight-book result into the system booking response. Success status, order
 * key, reference, ticket time limit and error details come from the provider response;
 * pending-issuance flags and total price come from the search proposal, and currency from the
 * client.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.UseCases.Api.Flights.Charter.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Charter.Reserve.Handlers.Commands
{
    internal class CharterCreateSystemReserveResponseCommandHandler : IRequestHandler<CharterCreateSystemReserveResponseCommand, BookingResponseDTOModel>
    {
        public Task<BookingResponseDTOModel> Handle(CharterCreateSystemReserveResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // On failure ReservationIDEx and TimeLimit are null, and Reference uses ?. so a null
            // Result also gives null. ErrorCode and ErrorMessage read the first message even on
            // success; First() throws InvalidOperationException when Messages is empty.
            // RequestDateTime is the current UTC time in round-trip "o" format, and PriceChanged
            // is always false.
            return Task.FromResult(new BookingResponseDTOModel
            {
                Successful = inputParams.CharterFlightBookResponseResult.IsSuccess,
                Status = inputParams.CharterFlightBookResponseResult.IsSuccess ? "Successful" : "Failed",
                RequestType = 0,
                ReservationID = inputParams.reservationID,
                ReservationIDEx = inputParams.CharterFlightBookResponseResult.IsSuccess ? inputParams.CharterFlightBookResponseResult.Response.Result.Order.OrderKey.ToString() : null,
                Reference = inputParams.CharterFlightBookResponseResult.Response.Result?.Order.Reference,

                ErrorCode = inputParams.CharterFlightBookResponseResult.Response.Messages.First().Code.ToString(),
                ErrorMessage = inputParams.CharterFlightBookResponseResult.Response.Messages.First().Detail.ToString(),

                EndUserMessageCode = null,
                EndUserMessage = null,
                RequestDateTime = DateTime.UtcNow.ToString("o"),
                TimeLimit = inputParams.CharterFlightBookResponseResult.IsSuccess ? inputParams.CharterFlightBookResponseResult.Response.Result.Order.TicketTimeLimit.ToString("o") : null,

                IsPendingIssuance = inputParams.flightSearchProposal.IsPendingIssuance,
                PendingIssuanceMaxWait = inputParams.flightSearchProposal.PendingIssuanceMaxWait,
                TotalPrice = inputParams.flightSearchProposal.TotalPrice,
                Currency = inputParams.ClientProvider.Client.Currency.Code,
                PriceChanged = false,
            });
        }
    }
}
