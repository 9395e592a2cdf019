/*
 * Blanks out the error and end-user message fields of a finished retrieve response before it is
 * returned. Each of the four fields is checked against the comma-separated ExcludedExpInMsg list
 * and against a character-class regex. A field hit by either check is replaced with an empty
 * string, and the other fields are left untouched. The response object is changed in place, and
 * the same instance is returned.
 */
using System.Text.RegularExpressions;
using Application.Objects.Shared;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.UseCases.Api.Flights.System.FlightRetrieve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightRetrieve.Handlers.Commands
{
    internal class FinalizeFlightRetrieveResponseCommandHandler : IRequestHandler<FinalizeFlightRetrieveResponseCommand, RetrievePNRResponseDTOModel>
    {
        public Task<RetrievePNRResponseDTOModel> Handle(FinalizeFlightRetrieveResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // Each loop tests whether the lower-cased field contains each list item as a
            // substring. Items are used exactly as split, without trimming or lower-casing, so an
            // item only matches in the form in which it is stored.
            bool isExcludedInErrorCode = false;
            if (!string.IsNullOrEmpty(inputParams.response.ErrorCode))
            {
                var items = StaticVariables.ExcludedExpInMsg.Split(',');
                foreach (var item in items)
                {
                    isExcludedInErrorCode = inputParams.response.ErrorCode.ToLower().Contains(item);
                    // The break is needed because the flag is overwritten on every item, so
                    // without it a later non-matching item would reset a found match to false.
                    if (isExcludedInErrorCode) { break; }
                }
            }
            bool isExpInErrorMessage = false;
            if (!string.IsNullOrEmpty(inputParams.response.ErrorMessage))
            {
                var items = StaticVariables.ExcludedExpInMsg.Split(',');
                foreach (var item in items)
                {
                    isExpInErrorMessage = inputParams.response.ErrorMessage.ToLower().Contains(item);
                    if (isExpInErrorMessage) { break; }
                }
            }
            bool isExcludedInEndUserMessageCode = false;
            if (!string.IsNullOrEmpty(inputParams.response.EndUserMessageCode))
            {
                var items = StaticVariables.ExcludedExpInMsg.Split(',');
                foreach (var item in items)
                {
                    isExcludedInEndUserMessageCode = inputParams.response.EndUserMessageCode.ToLower().Contains(item);
                    if (isExcludedInEndUserMessageCode) { break; }
                }
            }
            bool isExcludedInEndUserMessage = false;
            if (!string.IsNullOrEmpty(inputParams.response.EndUserMessage))
            {
                var items = StaticVariables.ExcludedExpInMsg.Split(',');
                foreach (var item in items)
                {
                    isExcludedInEndUserMessage = inputParams.response.EndUserMessage.ToLower().Contains(item);
                    if (isExcludedInEndUserMessage) { break; }
                }
            }

            // IsMatch succeeds when any single character of the field falls in this class, so one
            // such character anywhere blanks the whole field.
            Regex persian = new Regex("[\\u0622\\u0627\\u0628\\u067E\\u062A-\\u062C\\u0686\\u062D-\\u0632\\u0698\\u0633-\\u063A\\u0641\\u0642\\u06A9\\u06AF\\u0644-\\u0648\\u06CC]");
            // A null or empty field skips the regex and keeps its value unless already flagged,
            // and a flagged field becomes "" rather than null. For example, an ErrorMessage that
            // contains a list item once lower-cased becomes "", while ErrorCode is judged on its
            // own text.
            if ((!string.IsNullOrEmpty(inputParams.response.ErrorCode) && persian.IsMatch(inputParams.response.ErrorCode)) || isExcludedInErrorCode)
            { inputParams.response.ErrorCode = ""; }

            if ((!string.IsNullOrEmpty(inputParams.response.ErrorMessage) && persian.IsMatch(inputParams.response.ErrorMessage)) || isExpInErrorMessage)
            { inputParams.response.ErrorMessage = ""; }

            if ((!string.IsNullOrEmpty(inputParams.response.EndUserMessageCode) && persian.IsMatch(inputParams.response.EndUserMessageCode)) || isExcludedInEndUserMessageCode)
            { inputParams.response.EndUserMessageCode = ""; }

            if ((!string.IsNullOrEmpty(inputParams.response.EndUserMessage) && persian.IsMatch(inputParams.response.EndUserMessage)) || isExcludedInEndUserMessage)
            { inputParams.response.EndUserMessage = ""; }

            // Returns the mutated input instance, not a copy.
            return Task.FromResult(inputParams.response);
        }
    }
}
