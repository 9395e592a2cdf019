/*
 * Sends an already built Sepehr booking request for one reservation through the issue REST client
 * and returns its ApiResponse unchanged, with no checks of its own.
 */
using Application.Contracts.Infrastructure.Api.Flights.Sepehr;
using Application.DTOs.Api.Flights.Sepehr.Issue.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Sepehr.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Issue.Handler.Commands;

public class SepehrIssueCommandHandler : IRequestHandler<SepehrIssueCommand, ApiResponse<SepehrBookResponseDTOModel>>
{
    private readonly ISepehrIssueRestClient _sepehrIssueService;

    public SepehrIssueCommandHandler(ISepehrIssueRestClient sepehrIssueService)
    {
        _sepehrIssueService = sepehrIssueService;
    }

    public async Task<ApiResponse<SepehrBookResponseDTOModel>> Handle(SepehrIssueCommand inputParams, CancellationToken cancellationToken)
    {
        // Only the three command fields reach the client, and the cancellation token is not passed
        // on.
        return await _sepehrIssueService.SendRequestToServer(
            inputParams.reservationID,
            inputParams.sepehrBookRequest,
             inputParams.ClientProvider);
    }
}
