/*
 * Builds the Airtour ticket-issue request for an existing booking from the provider's login and
 * the stored booking reference. The result has the type that
 * AirtourIssueCommand.airtourIssueTicketRequest carries, so it can be placed there to be sent.
 */
using Application.DTOs.Api.Flights.Airtour.Issue;
using Application.UseCases.Api.Flights.Airtour.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Issue.Handler.Commands;
/// <summary>
/// Runs through MediatR. ClientProvider.Provider and reserveRequest must both be set, because both
/// are read without null checks.
/// </summary>
internal class AirtourCreateIssueRequestCommandHandler : IRequestHandler<AirtourCreateIssueRequestCommand, AirtourIssueTicketRequestDTOModel>
{
    /// <summary>
    /// Airtour Create Issue Request Command
    /// </summary>
    /// <param name="inputParams"></param>
    /// <param name="cancellationToken"></param>
    /// <returns></returns>
    public Task<AirtourIssueTicketRequestDTOModel> Handle(AirtourCreateIssueRequestCommand inputParams, CancellationToken cancellationToken)
    {
        // Prepare issue request model to use in request
        AirtourIssueTicketRequestDTOModel REQUEST = new AirtourIssueTicketRequestDTOModel
        {
            POS = new AirtourPOSDTOModel
            {
                Username = inputParams.ClientProvider.Provider.Username,
                Password = inputParams.ClientProvider.Provider.Password
            },
            OTA_DemandTicketRQ = new AirtourOTA_DemandTicketRQDTOModel
            {
                PNR = inputParams.reserveRequest.Reference
            }
        };
        // Nothing is awaited here, so the built model is wrapped in a completed task.
        return Task.FromResult(REQUEST);
    }
}
