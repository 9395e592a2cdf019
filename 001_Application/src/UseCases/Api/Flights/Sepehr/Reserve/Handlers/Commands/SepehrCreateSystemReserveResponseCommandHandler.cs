/*
 * Maps a lock call's outcome onto the system booking response without any remote call. IsSuccess
 * drives Successful, Status, the lock-ID reference and the time limit. Price and currency come
 * from the proposal and the client. A new random reference is generated on every call.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Enums.Shared;
using Application.UseCases.Api.Flights.Sepehr.Reserve.Commands;
using Application.Utilities;
using MediatR;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.Sepehr.Reserve.Handlers.Commands
{
    class SepehrCreateSystemReserveResponseCommandHandler : IRequestHandler<SepehrCreateSystemReserveResponseCommand, BookingResponseDTOModel>
    {
        public Task<BookingResponseDTOModel> Handle(SepehrCreateSystemReserveResponseCommand inputParams, CancellationToken cancellationToken)
        {
            BookingResponseDTOModel result = new BookingResponseDTOModel();
            result.Successful = inputParams.SepehrLockResponse.IsSuccess;
            result.Status = inputParams.SepehrLockResponse.IsSuccess ? "Successful" : "Failed";
            result.RequestType = 0;
            result.ReservationID = inputParams.reservationID;
            // On success, joins the departure lock ID with the returning one when the proposal has
            // more than one group, so 101 and 102 give "101 & 102". On failure it stays null.
            result.ReservationIDEx = inputParams.SepehrLockResponse.IsSuccess ?
                inputParams.SepehrLockResponse.Response.DepartureSegmentLockId.ToString() +
                (inputParams.flightSearchProposal.FlightSearchProposalGroups.Count() > 1 ? " & " +
                inputParams.SepehrLockResponse.Response.ReturningSegmentLockId.ToString() : "")
                : null;
            result.Reference = RandomStringGenerator.Generate(RandomStringType.CapitalLetters, 4) +
                 RandomStringGenerator.Generate(RandomStringType.Digits, 6);
            // The error fields read Response through null propagation, so a failed call with no
            // body leaves them null.
            result.ErrorCode = inputParams.SepehrLockResponse.Response?.ExceptionType;
            result.ErrorMessage = inputParams.SepehrLockResponse.Response?.ErrorMessage;
            result.EndUserMessageCode = null;
            result.EndUserMessage = null;
            result.RequestDateTime = DateTime.UtcNow.ToString("o");
            // Expiry counts from the current UTC time. A non-positive ExpiryInMinute falls back to
            // 5, so 0 gives now plus 5 minutes.
            result.TimeLimit = inputParams.SepehrLockResponse.IsSuccess ?
                DateTime.UtcNow.AddMinutes(inputParams.SepehrLockResponse.Response.ExpiryInMinute > 0 ?
                inputParams.SepehrLockResponse.Response.ExpiryInMinute : 5).ToString("o") : null;
            result.TotalPrice = inputParams.flightSearchProposal.TotalPrice;
            result.Currency = inputParams.ClientProvider.Client.Currency.Code;
            result.PriceChanged = false;

            return Task.FromResult(result);
        }
    }
}
