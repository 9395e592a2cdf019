/*
 * Builds the system's reserve response from an Asialuxe availability reply. A reservation counts
 * as successful only when the call succeeded and the provider's price equals the proposal's
 * TotalPriceRef. The handler then copies the provider's reservation_id and expiry on success,
 * generates a new reference each time, and takes the price and currency from the cached proposal
 * and the client.
 */
using Application.DTOs.Api.Flights.Asialuxe.Reserve.CheckAvailability.Response;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Enums.Shared;
using Application.UseCases.Api.Flights.Asialuxe.Reserve.Commands;
using Application.Utilities;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Reserve.Handlers.Commands
{
    internal class AsialuxeCreateSystemReserveResponseCommandHandler : IRequestHandler<AsialuxeCreateSystemReserveResponseCommand, BookingResponseDTOModel>
    {
        public Task<BookingResponseDTOModel> Handle(AsialuxeCreateSystemReserveResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // A price mismatch fails the reservation. The && short-circuits, so Response.data is
            // only read after IsSuccess, and then it must not be null.
            bool successful = inputParams.AsialuxeCheckAvailabilityResponse.IsSuccess && inputParams.AsialuxeCheckAvailabilityResponse.Response.data.data.price == inputParams.FlightSearchProposal.TotalPriceRef;

            return Task.FromResult(new BookingResponseDTOModel
            {
                Successful = successful,
                Status = successful ? "Successful" : "Failed",
                RequestType = (int)Enums.Shared.RequestTypes.Reserve,
                ReservationID = inputParams.ReservationID,
                ReservationIDEx = successful ? inputParams.AsialuxeCheckAvailabilityResponse.Response.data.reservation_id : null,
                Reference = RandomStringGenerator.Generate(RandomStringType.CapitalLetters, 4) + RandomStringGenerator.Generate(RandomStringType.Digits, 6),
                ErrorCode = (inputParams.AsialuxeCheckAvailabilityResponse.Response?.error).GetValueOrDefault().ToString(),
                ErrorMessage = inputParams.AsialuxeCheckAvailabilityResponse.Response?.message,
                EndUserMessageCode = null,
                EndUserMessage = null,
                RequestDateTime = DateTime.UtcNow.ToString("o"),
                TimeLimit = successful ? DateTimeOffset.FromUnixTimeSeconds(inputParams.AsialuxeCheckAvailabilityResponse.Response.data.expire).UtcDateTime.ToString("o") : null,
                TotalPrice = inputParams.FlightSearchProposal.TotalPrice,
                Currency = inputParams.ClientProvider.Client.Currency.Code,
                PriceChanged = successful ? inputParams.AsialuxeCheckAvailabilityResponse.Response.data.data.price != inputParams.FlightSearchProposal.TotalPriceRef : null,
            });
        }
    }
}
