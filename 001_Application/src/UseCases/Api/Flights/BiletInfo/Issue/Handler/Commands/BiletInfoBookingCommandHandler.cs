/*
 * Forwards a booking command to the provider's issue REST client and returns that client's
 * ApiResponse unchanged. The handler adds no checks or mapping of its own, so any failure is
 * reported only through the client's response.
 */
using Application.Contracts.Infrastructure.Api.Flights.BiletInfo;
using Application.DTOs.Api.Flights.BiletInfo.Issue;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.BiletInfo.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.BiletInfo.Issue.Handler.Commands
{
    public class BiletInfoBookingCommandHandler : IRequestHandler<BiletInfoBookingCommand, ApiResponse<BiletInfoIssueResponseDTOModel>>
    {
        private readonly IBiletInfoIssueRestClient _biletInfoIssueRestClient;

        public BiletInfoBookingCommandHandler(IBiletInfoIssueRestClient biletInfoIssueRestClient)
        {
            _biletInfoIssueRestClient = biletInfoIssueRestClient;
        }

        public async Task<ApiResponse<BiletInfoIssueResponseDTOModel>> Handle(BiletInfoBookingCommand inputParams, CancellationToken cancellationToken)
        {
            // The reservation ID, booking request and client provider are passed in that order,
            // and the client receives nothing else from the command.
            return await _biletInfoIssueRestClient.SendRequest(
                inputParams.ReservationID,
                inputParams.BiletInfoBookingRequest,
                inputParams.ClientProvider);
        }
    }
}
