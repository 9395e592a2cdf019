/*
 * Cleans an issue response before it reaches the caller. Four text fields are checked: ErrorCode,
 * ErrorMessage, EndUserMessageCode and EndUserMessage. Each field is blanked to "" if it contains
 * a Persian-script letter or any of the comma-separated expressions in ExcludedExpInMsg. Fields
 * that pass both tests, and fields that are null, are left as they were. The same response object
 * is changed in place and returned.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.UseCases.Api.Flights.System.FlightIssue.Commands;
using MediatR;
using System.Text.RegularExpressions;

namespace Application.UseCases.Api.Flights.System.FlightIssue.Handlers.Commands
{
    internal class FinalizeFlightIssueResponseCommandHandler
        : IRequestHandler<FinalizeFlightIssueResponseCommand, IssueTicketResponseDTOModel>
    {
        public Task<IssueTicketResponseDTOModel> Handle(FinalizeFlightIssueResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // Each of the four flags starts false and becomes true only when a non-empty field
            // matches an excluded expression.
            var isExcludedInErrorCode = false;
            if (!string.IsNullOrEmpty(inputParams.response.ErrorCode))
            {
                // Entries are not trimmed or lowercased, while the field is lowercased. So an
                // entry only matches if it is written in lowercase with no stray spaces. An empty
                // entry, such as one produced by a trailing comma, is contained in every string
                // and would match any non-empty field.
                var array = Objects.Shared.StaticVariables.ExcludedExpInMsg.Split(',');
                foreach (var item in array)
                {
                    // The flag is reassigned on every pass, and the loop stops at the first match,
                    // so it ends true exactly when some entry matched. Example: ErrorCode "Timeout
                    // Error" with entry "timeout" gives true.
                    isExcludedInErrorCode = inputParams.response.ErrorCode.ToLower().Contains(item);
                    if (isExcludedInErrorCode)
                        break;
                }
            }
            var isExcludedInErrorMessage = false;
            if (!string.IsNullOrEmpty(inputParams.response.ErrorMessage))
            {
                var array = Objects.Shared.StaticVariables.ExcludedExpInMsg.Split(',');
                foreach (var item in array)
                {
                    isExcludedInErrorMessage = inputParams.response.ErrorMessage.ToLower().Contains(item);
                    if (isExcludedInErrorMessage)
                        break;
                }
            }
            var isExcludedInEndUserMessageCode = false;
            if (!string.IsNullOrEmpty(inputParams.response.EndUserMessageCode))
            {
                var array = Objects.Shared.StaticVariables.ExcludedExpInMsg.Split(',');
                foreach (var item in array)
                {
                    isExcludedInEndUserMessageCode = inputParams.response.EndUserMessageCode.ToLower().Contains(item);
                    if (isExcludedInEndUserMessageCode)
                        break;
                }
            }
            var isExcludedInEndUserMessage = false;
            if (!string.IsNullOrEmpty(inputParams.response.EndUserMessage))
            {
                var array = Objects.Shared.StaticVariables.ExcludedExpInMsg.Split(',');
                foreach (var item in array)
                {
                    isExcludedInEndUserMessage = inputParams.response.EndUserMessage.ToLower().Contains(item);
                    if (isExcludedInEndUserMessage)
                        break;
                }
            }

            // The character class lists Arabic-script letters used in Persian. One such letter
            // anywhere in a field is enough for IsMatch to succeed.
            var persianRegex = new Regex(@"[\u0622\u0627\u0628\u067E\u062A-\u062C\u0686\u062D-\u0632\u0698\u0633-\u063A\u0641\u0642\u06A9\u06AF\u0644-\u0648\u06CC]");
            // The empty check comes first so IsMatch is never given null. A null field stays null
            // unless its exclusion flag is set, and that flag cannot be set for a null field.
            if ((!string.IsNullOrEmpty(inputParams.response.ErrorCode) && persianRegex.IsMatch(inputParams.response.ErrorCode)) || isExcludedInErrorCode)
            {
                inputParams.response.ErrorCode = "";
            }
            if ((!string.IsNullOrEmpty(inputParams.response.ErrorMessage) && persianRegex.IsMatch(inputParams.response.ErrorMessage)) || isExcludedInErrorMessage)
            {
                inputParams.response.ErrorMessage = "";
            }
            if ((!string.IsNullOrEmpty(inputParams.response.EndUserMessageCode) && persianRegex.IsMatch(inputParams.response.EndUserMessageCode)) || isExcludedInEndUserMessageCode)
            {
                inputParams.response.EndUserMessageCode = "";
            }
            if ((!string.IsNullOrEmpty(inputParams.response.EndUserMessage) && persianRegex.IsMatch(inputParams.response.EndUserMessage)) || isExcludedInEndUserMessage)
            {
                inputParams.response.EndUserMessage = "";
            }

            return Task.FromResult(inputParams.response);
        }
    }
}
