/*
 * Maps a check-offer ApiResponse to the system BookingResponseDTOModel for a reserve request. A
 * reservation counts as successful only when the call succeeded and the offered product price
 * equals the search proposal's TotalPriceRef. That flag then decides the status, the provider
 * reservation id, the time limit and PriceChanged. The result is built synchronously and returned
 * as a completed task.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Travelist.Reserve.Commands;
using Application.Utilities;
using MediatR;
using Application.Enums.Shared;
using Application.Objects.Panel;

namespace Application.UseCases.Api.Flights.Travelist.Reserve.Handlers.Commands
{
    class TravelistCreateSystemReserveResponseCommandHandler : IRequestHandler<TravelistCreateSystemReserveResponseCommand, BookingResponseDTOModel>
    {
        public Task<BookingResponseDTOModel> Handle(TravelistCreateSystemReserveResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // For example, a successful call with product price 250 against TotalPriceRef 250
            // succeeds, while 260 against 250, or a missing product, fails.
            var isSuccess = inputParams.TravelistCheckOfferResponse.IsSuccess && inputParams.TravelistCheckOfferResponse.Response.data.product?.price == inputParams.FlightSearchProposal.TotalPriceRef;

            // Reference is 4 random capital letters followed by 6 random digits, 10 characters in
            // all, and it is generated even on failure. TimeLimit reads data.expire as Unix
            // seconds, with a missing expire becoming 0, and is written in round-trip "o" form. A
            // missing code prints as its default value.
            return Task.FromResult(new BookingResponseDTOModel
            {
                Successful = isSuccess,
                Status = isSuccess ? "Successful" : "Failed",
                RequestType = (int)Enums.Shared.RequestTypes.Reserve,
                ReservationID = inputParams.ReservationID,
                ReservationIDEx = isSuccess ? inputParams.TravelistCheckOfferResponse.Response.data.reservation_id : null,
                //Travelist'de özel bir reference değeri yoktur, üretilen random bir değer kullanılır.
                Reference = RandomStringGenerator.Generate(RandomStringType.CapitalLetters, 4) + RandomStringGenerator.Generate(RandomStringType.Digits, 6), // Belirlenen ReferenceID
                ErrorCode = (inputParams.TravelistCheckOfferResponse.Response?.code).GetValueOrDefault().ToString(),  // Hata kodu, varsa
                ErrorMessage = inputParams.TravelistCheckOfferResponse.Response?.message, // Hata mesajı, varsa
                EndUserMessageCode = null,
                EndUserMessage = null,
                RequestDateTime = DateTime.UtcNow.ToString("o"),
                TimeLimit = isSuccess ? DateTimeOffset.FromUnixTimeSeconds(inputParams.TravelistCheckOfferResponse.Response.data.expire.GetValueOrDefault()).UtcDateTime.ToString("o") : null,
                TotalPrice = inputParams.FlightSearchProposal.TotalPrice,
                Currency = inputParams.ClientProvider.Client.Currency.Code,
                PriceChanged = isSuccess ? inputParams.TravelistCheckOfferResponse.Response?.data.product?.price != inputParams.FlightSearchProposal.TotalPriceRef : null
            });
        }
    }
}
