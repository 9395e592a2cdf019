/*
 * Builds a successful reserve response from the command alone, with no provider reply involved. It
 * echoes the reservation ID, quotes the proposal's total price in the client's currency, and
 * generates a booking reference and a time limit.
 */
using Application.DTOs.Api.Flights.BiletInfo.FlightSearch;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Enums.Shared;
using Application.UseCases.Api.Flights.BiletInfo.Reserve.Commands;
using Application.Utilities;
using MediatR;

namespace Application.UseCases.Api.Flights.BiletInfo.Reserve.Handlers.Commands
{
    internal class BiletInfoCreateSystemReserveResponseCommandHandler : IRequestHandler<BiletInfoCreateSystemReserveResponseCommand, BookingResponseDTOModel>
    {
        public Task<BookingResponseDTOModel> Handle(BiletInfoCreateSystemReserveResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // This is fixed to true, so Successful is always true, Status is always "Successful"
            // and ErrorCode is always "0".
            var isSuccessful = true;

            // Reference is four capital letters followed by six digits, ten characters in all.
            // TimeLimit is fifteen minutes after the request time. Both timestamps are UTC in the
            // round-trip "o" format, and each comes from its own clock read.
            var response = new BookingResponseDTOModel
            {
                Successful = isSuccessful,
                Status = isSuccessful ? "Successful" : "Failed",
                RequestType = 0,
                ReservationID = inputParams.ReservationID,
                ReservationIDEx = null,
                Reference = $"{RandomStringGenerator.Generate(RandomStringType.CapitalLetters, 4)}{RandomStringGenerator.Generate(RandomStringType.Digits, 6)}",
                ErrorCode = "0",
                ErrorMessage = "Request has been executed successfully.",
                EndUserMessageCode = null,
                EndUserMessage = null,
                RequestDateTime = $"{DateTime.UtcNow:o}",
                TimeLimit = $"{DateTime.UtcNow.AddMinutes(15):o}",
                TotalPrice = inputParams.FlightSearchProposal.TotalPrice,
                Currency = inputParams.ClientProvider.Client.Currency.Code,
                PriceChanged = false
            };

            return Task.FromResult(response);
        }
    }
}
