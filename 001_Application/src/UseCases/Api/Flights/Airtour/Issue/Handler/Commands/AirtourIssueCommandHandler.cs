using Application.Contracts.Infrastructure.Api.Flights.Airtour;
using Application.DTOs.Api.Flights.Airtour.Issue;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Airtour.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Issue.Handler.Commands;
/// <summary>
/// Issue Command Handler model to use in communication with service
/// </summary>
public class AirtourIssueCommandHandler : IRequestHandler<AirtourIssueCommand, ApiResponse<AirtourIssueTicketResponseDTOModel>>
{
    //PRIVATE FIELDS //
    #region PrivateFields
    private readonly IAirtourIssueRestClient _airtourIssueService;
    #endregion
    // CONSTRUCTOR //
    #region Constructor  
    /// <summary>
    /// Issue Command Handler for Airtour
    /// </summary>
    /// <param name="airtourIssueService"></param>
    public AirtourIssueCommandHandler(IAirtourIssueRestClient airtourIssueService)
    {
        // The REST client is injected, and this handler only holds on to it.
        _airtourIssueService = airtourIssueService;
    }
    #endregion
    /// <summary>
    /// Airtour Issue Command Handler
    /// </summary>
    /// <param name="inputParams"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public async Task<ApiResponse<AirtourIssueTicketResponseDTOModel>> Handle(AirtourIssueCommand inputParams, CancellationToken cancellationToken)
    {
        // Sends the prepared issue request for the given reservation. The cancellation token is
        // not passed on to the client.
        ApiResponse<AirtourIssueTicketResponseDTOModel> response = await _airtourIssueService.SendRequestToServer(inputParams.reservationID, inputParams.airtourIssueTicketRequest, inputParams.ClientProvider);
        // The raw supplier reply is returned without changes. Mapping it is left to the system
        // issue response handler.
        return response;
    }
}
