/*
 * Builds a failed issue-ticket response from a payment reply, choosing between a price-change
 * failure and a general failure. Both outcomes report the reserve request type, the reservation's
 * ID and total price, and the client's currency.
 */
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Turna.Issue.Commands;
using MediatR;
using Microsoft.Extensions.Options;

namespace Application.UseCases.Api.Flights.Turna.Issue.Handler.Commands;

internal class TurnaCreateSystemIssueFailedResponseCommandHandler : IRequestHandler<TurnaCreateSystemIssueFailedResponseCommand, IssueTicketResponseDTOModel>
{
    private readonly IOptions<AppConfig> _appConfig;
    
    public TurnaCreateSystemIssueFailedResponseCommandHandler(IOptions<AppConfig> appConfig)
    {
        _appConfig = appConfig;
    }
    /// <summary>
    /// The price-change branch is checked only when the payment response lists at least one
    /// product; otherwise control goes to the general failure. The general failure reports FM500
    /// with the payment response's Name as the message and BasketId as text for ReservationNo. Its
    /// Reference uses the same first-and-last booking code rule, or is null when there are no
    /// products.
    /// </summary>
    public Task<IssueTicketResponseDTOModel> Handle(TurnaCreateSystemIssueFailedResponseCommand inputParams, CancellationToken cancellationToken)
    {
        if (inputParams.turnaPaymentResponse?.Products?.Count > 0)
        {
            // A price change is declared when any product flags HasPriceChanged, or when the
            // summed TotalFare differs from TotalPriceRef by more than PAXPriceChangeLimit. For
            // example, fares of 120 and 85 against a reference of 200 with a limit of 3 give a gap
            // of 5, which triggers it.
            if (inputParams.turnaPaymentResponse.Products.Where(c => c.HasPriceChanged).Any() || Math.Abs(inputParams.turnaPaymentResponse.Products.Sum(c => c.PriceSummary.TotalFare) - inputParams.reserveRequest.RequestFlightProposal.TotalPriceRef) > _appConfig.Value.PAXPriceChangeLimit)
            { //Fiyat Değişikliği
                // Reports FM205 with PriceChanged set and ReservationNo left unset. Reference
                // joins only the first and last booking codes, so products A, B and C give "A -
                // C", and a single product gives just its code.
                var response = new IssueTicketResponseDTOModel
                {
                    Successful = false,
                    Status = "Failed",
                    RequestType = (int)Enums.Shared.RequestTypes.Reserve,
                    ReservationID = inputParams.reserveRequest.ReservationID,
                    Reference = inputParams.turnaPaymentResponse.Products?.First().BookingCode + (inputParams.turnaPaymentResponse.Products?.Count > 1 ? " - " + inputParams.turnaPaymentResponse.Products?.Last().BookingCode : ""),
                    ErrorCode = "FM205",
                    ErrorMessage = "Price has changed",
                    EndUserMessageCode = null,
                    EndUserMessage = null,
                    RequestDateTime = DateTime.UtcNow.ToString("o"),
                    TotalPrice = inputParams.reserveRequest.RequestFlightProposal.TotalPrice,
                    Currency = inputParams.ClientProvider.Client.Currency.Code,
                    PriceChanged = true
                };
                return Task.FromResult(response);
            }
        }
        // Reached with no payment response, no listed products, or an unchanged price. Every payment field
        // is read null-aware, so a missing response leaves Reference, ReservationNo and
        // ErrorMessage null.
        return Task.FromResult(new IssueTicketResponseDTOModel
        {
            Successful = false,
            Status = "Failed",
            RequestType = (int)Enums.Shared.RequestTypes.Reserve,
            ReservationID = inputParams.reserveRequest.ReservationID,
            Reference = inputParams.turnaPaymentResponse?.Products!=null && inputParams.turnaPaymentResponse?.Products?.Count > 0 ? inputParams.turnaPaymentResponse?.Products?.First().BookingCode+ (inputParams.turnaPaymentResponse?.Products?.Count > 1 ? " - " + inputParams.turnaPaymentResponse?.Products?.Last().BookingCode:"") : null,
            ReservationNo = inputParams.turnaPaymentResponse?.BasketId != null ? inputParams.turnaPaymentResponse?.BasketId.ToString() : null,
            ErrorCode = "FM500",
            ErrorMessage = inputParams.turnaPaymentResponse?.Name,
            EndUserMessageCode = null,
            EndUserMessage = null,
            RequestDateTime = DateTime.UtcNow.ToString("o"),
            TotalPrice = inputParams.reserveRequest.RequestFlightProposal.TotalPrice, 
            Currency = inputParams.ClientProvider.Client.Currency.Code,
            PriceChanged = false 
        });
    }
}
