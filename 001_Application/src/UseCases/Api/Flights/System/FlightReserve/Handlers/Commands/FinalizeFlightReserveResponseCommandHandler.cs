/*
 * Cleans a finished reservation response before it is returned. Each of its four message fields
 * (ErrorCode, ErrorMessage, EndUserMessageCode, EndUserMessage) is blanked when it contains any
 * comma-separated entry of StaticVariables.ExcludedExpInMsg, or any letter from an Arabic-script
 * character class. Every field goes through the same two checks: the exclusion list first, then
 * the character class. The same response object is modified in place and handed back as the
 * result.
 */
using Application.Contracts.Application.MemoryCache.Shared;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.Enums;
using Application.Exceptions.Api;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.System.FlightReserve.Commands;
using Domain;
using Domain.MongoModels.Bookings;
using Domain.MongoModels.Logs;
using FluentValidation;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using MongoDB.Driver;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.System.FlightReserve.Handlers.Commands
{
    /// <summary>
    /// MediatR handler with no injected dependencies; all of its work happens synchronously inside
    /// Handle.
    /// </summary>
    class FinalizeFlightReserveResponseCommandHandler : IRequestHandler<FinalizeFlightReserveResponseCommand, BookingResponseDTOModel>
    {
        /// <summary>
        /// Returns inputParams.response itself, so the caller's object carries the blanked fields;
        /// the cancellation token is not consulted.
        /// </summary>
        public Task<BookingResponseDTOModel> Handle(FinalizeFlightReserveResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // Becomes true as soon as one list entry is a substring of the lowercased code; the
            // break keeps a later non-matching entry from resetting it to false.
            bool existDecErrorCode = false;
            if (!string.IsNullOrEmpty(inputParams.response.ErrorCode))
                foreach (string exp in StaticVariables.ExcludedExpInMsg.Split(','))
                {
                    // Only the field is lowercased, not the entry, so a list entry containing
                    // upper-case letters can never match here.
                    existDecErrorCode = inputParams.response.ErrorCode.ToLower().Contains(exp);
                    if (existDecErrorCode)
                        break;
                }
            bool existDecErrorMessage = false;
            if (!string.IsNullOrEmpty(inputParams.response.ErrorMessage))
                foreach (string exp in StaticVariables.ExcludedExpInMsg.Split(','))
                {
                    existDecErrorMessage = inputParams.response.ErrorMessage.ToLower().Contains(exp);
                    if (existDecErrorMessage)
                        break;
                }
            bool existEndUserErrorCode = false;
            if (!string.IsNullOrEmpty(inputParams.response.EndUserMessageCode))
                foreach (string exp in StaticVariables.ExcludedExpInMsg.Split(','))
                {
                    existEndUserErrorCode = inputParams.response.EndUserMessageCode.ToLower().Contains(exp);
                    if (existEndUserErrorCode)
                        break;
                }
            bool existEndUserErrorMessage = false;
            if (!string.IsNullOrEmpty(inputParams.response.EndUserMessage))
                foreach (string exp in StaticVariables.ExcludedExpInMsg.Split(','))
                {
                    existEndUserErrorMessage = inputParams.response.EndUserMessage.ToLower().Contains(exp);
                    if (existEndUserErrorMessage)
                        break;
                }
            // A single matching character anywhere is enough, e.g. an English message with one
            // Arabic-script letter is blanked entirely.
            global::System.Text.RegularExpressions.Regex persianRegex = new("[\u0622\u0627-\u0628\u067E\u062A-\u062C\u0686\u062D-\u0632\u0698\u0633-\u063A\u0641\u0642\u06A9\u06AF\u0644-\u0648\u06CC]");
            // Null or empty values are left as they are; a field that matched the list or the
            // character class becomes an empty string, not null.
            if ((!string.IsNullOrEmpty(inputParams.response.ErrorCode) && persianRegex.IsMatch(inputParams.response.ErrorCode)) || existDecErrorCode)
                inputParams.response.ErrorCode = "";
            if ((!string.IsNullOrEmpty(inputParams.response.ErrorMessage) && persianRegex.IsMatch(inputParams.response.ErrorMessage)) || existDecErrorMessage)
                inputParams.response.ErrorMessage = "";
            if ((!string.IsNullOrEmpty(inputParams.response.EndUserMessageCode) && persianRegex.IsMatch(inputParams.response.EndUserMessageCode)) || existEndUserErrorCode)
                inputParams.response.EndUserMessageCode = "";
            if ((!string.IsNullOrEmpty(inputParams.response.EndUserMessage) && persianRegex.IsMatch(inputParams.response.EndUserMessage)) || existEndUserErrorMessage)
                inputParams.response.EndUserMessage = "";
            return Task.FromResult(inputParams.response);
        }
    }
}
