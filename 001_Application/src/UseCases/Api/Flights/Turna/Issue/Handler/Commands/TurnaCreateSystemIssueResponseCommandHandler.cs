/*
 * Turns a wrapped checkout result into the system issue-ticket response. Success or failure comes
 * from the wrapper's IsSuccess flag, and the booking references and price-change flag are filled
 * from the body.
 */
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.Objects.Panel;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Travelist.Issue.Commands;
using MediatR;
using Microsoft.Extensions.Options;

namespace Application.UseCases.Api.Flights.Turna.Issue.Handler.Commands;

internal class TurnaCreateSystemIssueResponseCommandHandler : IRequestHandler<UseCases.Api.Flights.Turna.Issue.Commands.TurnaCreateSystemIssueResponseCommand, IssueTicketResponseDTOModel>
{
    private readonly IOptions<AppConfig> _appConfig;
    
    public TurnaCreateSystemIssueResponseCommandHandler(IOptions<AppConfig> appConfig)
    {
        _appConfig = appConfig;
    }
    /// <summary>
    /// On success, Reference joins every product booking code with " - ", and ReservationNo takes
    /// BasketId when there is a body. ErrorCode and ErrorMessage come from the body's Type and
    /// Message even on success. With no body they fall back to FM408 and the
    /// invalid-provider-response message.
    /// </summary>
    public Task<IssueTicketResponseDTOModel> Handle(UseCases.Api.Flights.Turna.Issue.Commands.TurnaCreateSystemIssueResponseCommand inputParams, CancellationToken cancellationToken)
    {
        var isSuccess = inputParams.turnaCheckOutResponse.IsSuccess;
        var response = inputParams.turnaCheckOutResponse.Response;
        // PriceChanged uses the same tolerance test as the failed-issue handler but ignores the
        // per-product HasPriceChanged flags. It is false when the body has no product list.
        // Currency here comes from the reservation request's client.
        var issueTicketResponseDTOModel = new IssueTicketResponseDTOModel
        {
            Successful = isSuccess,
            Status = isSuccess ? "Successful" : "Failed",
            RequestType = (int)Enums.Shared.RequestTypes.Reserve,
            ReservationID = inputParams.reserveRequest.ReservationID,
            Reference = isSuccess ? string.Join(" - ", response?.Products?.Select(c => c.BookingCode) ?? Enumerable.Empty<string>()) : null,
            ReservationNo = isSuccess ? response != null ? response.BasketId.ToString() : null : null,
            ErrorCode = response != null ? response.Type : "FM408",
            ErrorMessage = response != null ? response.Message : SystemCommonMessage.InvalidResponseFromProvider,
            EndUserMessageCode = null,
            EndUserMessage = null,
            RequestDateTime = DateTime.UtcNow.ToString("o"),
            TotalPrice = inputParams.reserveRequest.RequestFlightProposal.TotalPrice, 
            Currency = inputParams.reserveRequest.Client.Currency.Code,
            PriceChanged = response?.Products!=null ? Math.Abs(response.Products.Sum(c => c.PriceSummary.TotalFare) - inputParams.reserveRequest.RequestFlightProposal.TotalPriceRef) > _appConfig.Value.PAXPriceChangeLimit : false 
        };
        
        // A blank Reference, which includes every failed result, falls back to the reference
        // already stored on the reservation request.
        if (string.IsNullOrWhiteSpace(issueTicketResponseDTOModel.Reference))
        {
            issueTicketResponseDTOModel.Reference = inputParams.reserveRequest.Reference;
        }
        return Task.FromResult(issueTicketResponseDTOModel);
    }
}
