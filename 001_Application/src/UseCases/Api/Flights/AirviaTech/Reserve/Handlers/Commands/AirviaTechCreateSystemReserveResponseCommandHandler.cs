/*
 * Builds the system booking response from a reservation outcome without any further calls,
 * returning an already completed task. CanReserve selects where the values come from. When it is
 * true, success, the error code and text, and the order/PNR reference come from the
 * make-reservation response. When it is false, the result is always successful and refers to the
 * price-detail identifiers instead; the time limit, price and currency are filled the same way in
 * both cases.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.UseCases.Api.Flights.AirviaTech.Reserve.Commands;
using MediatR;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.AirviaTech.Reserve.Handlers.Commands
{
    internal class AirviaTechCreateSystemReserveResponseCommandHandler : IRequestHandler<AirviaTechCreateSystemReserveResponseCommand, BookingResponseDTOModel>
    {

        public Task<BookingResponseDTOModel> Handle(AirviaTechCreateSystemReserveResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // With CanReserve false, success is assumed and the reservation response's IsSuccess
            // is not read.
            bool isSuccess = inputParams.CanReserve ? inputParams.AirviaTechMakeReservationResponse.IsSuccess : true;

            DateTime? remainingTimeLimit = null;
            if (isSuccess)
            {
                var now = DateTime.UtcNow;
                // The time limit is the earlier of the last ticket date and fifteen minutes from
                // now. With now at 10:00 UTC, a last ticket date of 10:05 UTC gives 10:05, while
                // 12:00 UTC is capped to 10:15. A missing date also gives 10:15.
                var defaultTimeLimit = now.AddMinutes(15);

                // The first order's lastTicketDate is passed through ToUtcDateTime with
                // CountryTimeZone.Turkey so that it can be compared with the UTC-based default.
                var lastTicketDate = inputParams.AirviaTechMakeReservationResponse
                                              ?.Response?.orders?.FirstOrDefault()
                                              ?.pnrDetail?.header?.lastTicketDate?.ToUtcDateTime(CountryTimeZone.Turkey);


                remainingTimeLimit = lastTicketDate ?? defaultTimeLimit;
                if (remainingTimeLimit > defaultTimeLimit) remainingTimeLimit = defaultTimeLimit;
            }

            // ReservationIDEx is null on failure. With CanReserve false it joins transactionId,
            // priceDetailId and OfferId with '&', for example 'T1&P2&O3'. Otherwise each order
            // becomes 'orderId/pnr' and these are joined with '-', for example 'A1/XYZ-A2/QRS'.
            // ErrorCode is '0' with a fixed success text when CanReserve is false; otherwise it is
            // the first supplier message's code and text, or null when there are no messages.
            var result = new BookingResponseDTOModel()
            {
                Successful = isSuccess,
                Status = isSuccess ? "Successful" : "Failed",
                RequestType = 0,
                ReservationID = inputParams.ReserveRequest.ReservationID,
                ReservationIDEx = !isSuccess ? null : (!inputParams.CanReserve ? string.Join("&", [inputParams.AirviaTechPriceDetailsResponse.transactionId,
                                                                   inputParams.AirviaTechPriceDetailsResponse.priceDetailId,
                                                                   inputParams.OfferId]) : string.Join("-", inputParams.AirviaTechMakeReservationResponse?.Response?.orders?.Select(c => c.orderId + "/" + c.pnrDetail.header.pnr))),
                Reference = inputParams.ReserveRequest.Reference,
                ErrorCode = !inputParams.CanReserve ? "0" : inputParams.AirviaTechMakeReservationResponse?.Response?.messages?.FirstOrDefault()?.code.ToString(),
                ErrorMessage = !inputParams.CanReserve ? "Request has been executed successfully." : inputParams.AirviaTechMakeReservationResponse?.Response?.messages?.FirstOrDefault()?.text,
                EndUserMessageCode = null,
                EndUserMessage = null,
                RequestDateTime = DateTime.UtcNow.ToString("o"),
                TimeLimit = remainingTimeLimit?.ToString("o"),
                TotalPrice = inputParams.FlightSearchProposal.TotalPrice,
                Currency = inputParams.ClientProvider.Client.Currency.Code,
                PriceChanged = false
            };

            return Task.FromResult(result);
        }
    }
}
