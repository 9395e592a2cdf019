using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.UseCases.Api.Flights.System.FlightIssue.Commands;
using MediatR;
using System.Text.RegularExpressions;

namespace Application.UseCases.Api.Flights.System.FlightIssue.Handlers.Commands
{
    internal class FinalizeFlightIssueResponseCommandHandler
        : IRequestHandler<FinalizeFlightIssueResponseCommand, IssueTicketResponseDTOModel>
    {
        /// <summary>
        /// Blanks any error or end-user field that contains an excluded expression or a Persian
        /// letter. A blanked field becomes "" rather than null.
        /// </summary>
        public Task<IssueTicketResponseDTOModel> Handle(FinalizeFlightIssueResponseCommand inputParams, CancellationToken cancellationToken)
        {
            var flag1 = false;
            if (!string.IsNullOrEmpty(inputParams.response.ErrorCode))
            {
                // The excluded expressions are compared against the lowercased text, so they must
                // be stored in lowercase to match. An empty item left after splitting would match
                // any text.
                var array = Objects.Shared.StaticVariables.ExcludedExpInMsg.Split(',');
                foreach (var item in array)
                {
                    flag1 = inputParams.response.ErrorCode.ToLower().Contains(item);
                    if (flag1)
                        break;
                }
            }
            var flag2 = false;
            if (!string.IsNullOrEmpty(inputParams.response.ErrorMessage))
            {
                var array = Objects.Shared.StaticVariables.ExcludedExpInMsg.Split(',');
                foreach (var item in array)
                {
                    flag2 = inputParams.response.ErrorMessage.ToLower().Contains(item);
                    if (flag2)
                        break;
                }
            }
            var flag3 = false;
            if (!string.IsNullOrEmpty(inputParams.response.EndUserMessageCode))
            {
                var array = Objects.Shared.StaticVariables.ExcludedExpInMsg.Split(',');
                foreach (var item in array)
                {
                    flag3 = inputParams.response.EndUserMessageCode.ToLower().Contains(item);
                    if (flag3)
                        break;
                }
            }
            var flag4 = false;
            if (!string.IsNullOrEmpty(inputParams.response.EndUserMessage))
            {
                var array = Objects.Shared.StaticVariables.ExcludedExpInMsg.Split(',');
                foreach (var item in array)
                {
                    flag4 = inputParams.response.EndUserMessage.ToLower().Contains(item);
                    if (flag4)
                        break;
                }
            }

            // The character class covers the Persian alphabet letters.
            var persianRegex = new Regex(@"[\u0622\u0627\u0628\u067E\u062A-\u062C\u0686\u062D-\u0632\u0698\u0633-\u063A\u0641\u0642\u06A9\u06AF\u0644-\u0648\u06CC]");
            if ((!string.IsNullOrEmpty(inputParams.response.ErrorCode) && persianRegex.IsMatch(inputParams.response.ErrorCode)) || flag1)
            {
                inputParams.response.ErrorCode = "";
            }
            if ((!string.IsNullOrEmpty(inputParams.response.ErrorMessage) && persianRegex.IsMatch(inputParams.response.ErrorMessage)) || flag2)
            {
                inputParams.response.ErrorMessage = "";
            }
            if ((!string.IsNullOrEmpty(inputParams.response.EndUserMessageCode) && persianRegex.IsMatch(inputParams.response.EndUserMessageCode)) || flag3)
            {
                inputParams.response.EndUserMessageCode = "";
            }
            if ((!string.IsNullOrEmpty(inputParams.response.EndUserMessage) && persianRegex.IsMatch(inputParams.response.EndUserMessage)) || flag4)
            {
                inputParams.response.EndUserMessage = "";
            }

            return Task.FromResult(inputParams.response);
        }
    }
}
