/*
 * Issues a ticket for a reservation the client already holds. The request is validated through the
 * mediator, and the client and stored reservation are loaded. Ownership and provider availability
 * are then checked, and the work goes to whichever registered issue provider service matches the
 * provider type. When the issue succeeds and is not pending, the client's credit is decreased by
 * the proposal's total price and the provider's credit by its reference price, inside one
 * read-committed transaction; a failure there is folded into the response instead of thrown. The
 * stored request is then updated, the call logged, and the response finalized before it is
 * returned.
 */
using System.Data;
using Application.Contracts.Application.Logger.Api;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.DTOs.Panel.Partners;
using Application.Enums.Panel;
using Application.Enums.Shared;
using Application.Exceptions.Api;
using Application.Objects.Panel;
using Application.UseCases.Api.Flights.System.FlightIssue.Commands;
using Application.UseCases.Api.Flights.System.Requests.Commands;
using Application.UseCases.Api.Flights.System.Requests.Queries;
using Application.UseCases.Api.Identities.Clients.Queries;
using Application.UseCases.Api.Identities.Providers.Commands;
using Application.UseCases.Panel.Partners.ClientCredits.Commands;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.System;

public class FlightIssueService : IFlightIssueService, IScoped
{
    private readonly IMediator _mediator;
    /// <summary>
    /// All registered provider implementations. Handle picks the first whose ProviderType, cast to
    /// int, equals the provider's ProviderTypeId, so if two share a type only the first in
    /// enumeration order is used.
    /// </summary>
    private readonly IEnumerable<IFlightIssueProviderService> _flightIssueProviderServices;
    private readonly ISystemIssueLogger _systemIssueLogger;
    /// <summary>
    /// Used only to run the client credit and provider credit commands together under ReadCommitted
    /// isolation.
    /// </summary>
    private readonly ITransactionHandler _transactionHandler;

    public FlightIssueService(IMediator mediator,
                              ISystemIssueLogger systemIssueLogger,
                              ITransactionHandler transactionHandler,
                              IEnumerable<IFlightIssueProviderService> flightIssueProviderServices)
    {
        _mediator = mediator;
        _systemIssueLogger = systemIssueLogger;
        _transactionHandler = transactionHandler;
        _flightIssueProviderServices = flightIssueProviderServices;
    }

    public async Task<IssueTicketResponseDTOModel> Handle(IssueTicketRequestDTOModel request, int clientId)
    {
        // The validation command returns the request object used for the rest of the flow, so the
        // reassignment matters; ReservationID is read from this returned value.
        request = await _mediator.Send(new ValidateAndInitialFlightIssueRequestCommand { request = request });
        var client = await _mediator.Send(new GetClientQuery { ClientId = clientId });
        var reserveRequest = await _mediator.Send(new GetRequestQuery { ReservationID = request.ReservationID });

        // A client may only issue its own reservations: a reservation owned by client 7 but
        // requested with clientId 9 is rejected before any provider is contacted.
        if (reserveRequest.ClientId != client.Id)
        {
            throw new InvalidRequestException("");
        }

        // SingleOrDefault throws if the client has more than one link to the same provider; no
        // link yields null, handled below.
        var clientProvider = client.ClientProviders.SingleOrDefault(c => c.ProviderId == reserveRequest.RequestFlightProposal.ProviderId
                                                                       && c.ClientId == client.Id);

        // The provider itself and the client's link to it must both be active.
        if (clientProvider == null || clientProvider.Provider.IsActive == false || clientProvider.IsActive == false)
        {
            throw new ProviderNotAvailableException("");
        }

        await _mediator.Send(new FlightIssueValidationCommand { ReserveRequest = reserveRequest, ClientProvider = clientProvider });

        var flightIssueProviderService = _flightIssueProviderServices
                    .FirstOrDefault(s => (int)s.ProviderType == clientProvider.Provider.ProviderTypeId);

        if (flightIssueProviderService == null)
        {
            throw new InvalidFlightProposalIdException("");
        }

        // Success and pending state of this response decide below whether credits are charged.
        var issueResponse = await flightIssueProviderService.Handle(request, reserveRequest, clientProvider);

        int? clientCreditId = null;
        // Failed and pending issuances charge nothing and leave clientCreditId null.
        if (issueResponse.Successful && !reserveRequest.RequestFlightProposal.IsPendingIssuance)
        {
            // For clients using alternative PNRs, a reference longer than 8 characters gets a
            // random 6-character replacement of capital letters and digits; a 10-character
            // reference gets one, an 8-character one does not. Reference itself is only
            // overwritten after the request update.
            if (issueResponse.Reference.Length > 8 && client.UseAlternativePNR)
            {
                issueResponse.AlternativeReference = Utilities.RandomStringGenerator.Generate(RandomStringType.CapitalLettersAndDigits, 6);
            }

            try
            {
                await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
                {
                    // Records a decrease of the client's credit by TotalPrice; the returned Value
                    // is kept as the credit id stored on the request later.
                    var result = await _mediator.Send(new CreateClientCreditsCommand()
                    {
                        ClientCreditType = ClientCreditTypes.ApiTicketIssue,
                        CurrentUserId = null,
                        ClientCredit = new ClientCreditsDTOModel()
                        {
                            Amount = reserveRequest.RequestFlightProposal.TotalPrice,
                            ChangeDateTimeUTC = DateTime.UtcNow,
                            ClientId = clientProvider.ClientId,
                            ChangeType = CreditChangeType.Decrease,
                            Comment = string.Empty
                        }
                    });

                    clientCreditId = result.Value;

                    // The provider amount is the negated reference price, so a TotalPriceRef of
                    // 120 is sent as -120.
                    await _mediator.Send(new UpdateProviderCreditCommand()
                    {
                        providerId = clientProvider.ProviderId,
                        providerDeductionAmount = decimal.MinusOne * reserveRequest.RequestFlightProposal.TotalPriceRef
                    });
                });
            }
            catch (Exception ex)
            {
                // The ticket is already issued, so the error is not rethrown. Resetting the id
                // keeps a credit id assigned before a later failure off the request, and the
                // response gets error code FM910 with the exception text appended.
                clientCreditId = null;
                issueResponse.ErrorCode = "FM910";
                // The inner message is added on its own line only when it differs from the outer
                // one. Concatenation treats a null ErrorMessage as empty, and Trim then drops the
                // leading newline, so the result starts with "!! ".
                issueResponse.ErrorMessage = (
                    issueResponse.ErrorMessage
                    + Environment.NewLine
                    + "!! " + ex.Message
                    + (ex.InnerException != null && ex.InnerException.Message != ex.Message ? Environment.NewLine + ex.InnerException.Message : "")
                    ).Trim();
            }
        }

        // Runs whether issuance succeeded or failed, persisting the response and the credit id,
        // which is null when nothing was charged.
        await _mediator.Send(new UpdateRequestForIssueCommand { request = request, response = issueResponse, ClientCreditId = clientCreditId });

        if (!string.IsNullOrWhiteSpace(issueResponse.AlternativeReference))
        {
            // Swapped after the update command, so that command receives the provider's reference
            // while the log and the caller see the alternative one.
            issueResponse.Reference = issueResponse.AlternativeReference;
        }
        _systemIssueLogger.Write(request.ReservationID, request, issueResponse, clientProvider.ProviderId, clientProvider.ClientId);

        issueResponse = await _mediator.Send(new FinalizeFlightIssueResponseCommand { response = issueResponse });

        return issueResponse;

    }  

}
