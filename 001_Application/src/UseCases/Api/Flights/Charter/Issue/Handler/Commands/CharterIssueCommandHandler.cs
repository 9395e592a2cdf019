/*
 * Passes a prepared Charter ticket issue request to the injected issue REST client and returns
 * that client's wrapped response unchanged.
 */
using Application.Contracts.Infrastructure.Api.Flights.Charter;
using Application.DTOs.Api.Flights.Charter.Issue.TicketIssue;
using Application.DTOs.Api.Flights.Charter.Shared;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Charter.Issue.Commands;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.Charter.Issue.Handler.Commands
{
    public class CharterIssueCommandHandler : IRequestHandler<CharterIssueCommand, ApiResponse<CharterBaseResonseDTOModel<CharterTicketIssueResponseResultDTOModel>>>
    {
        private readonly ICharterIssueRestClient _charterIssueService;
        public CharterIssueCommandHandler(
            ICharterIssueRestClient charterIssueService)
        {
            _charterIssueService = charterIssueService;
        }

        /// <summary>
        /// The reservation ID, request and client provider are forwarded as they are; the
        /// cancellation token is not passed on.
        /// </summary>
        public async Task<ApiResponse<CharterBaseResonseDTOModel<CharterTicketIssueResponseResultDTOModel>>> Handle(CharterIssueCommand inputParams, CancellationToken cancellationToken) =>
            await _charterIssueService.SendRequestToServer(inputParams.reservationID, inputParams.CharterTicketIssueRequest, inputParams.ClientProvider);
    }
}
