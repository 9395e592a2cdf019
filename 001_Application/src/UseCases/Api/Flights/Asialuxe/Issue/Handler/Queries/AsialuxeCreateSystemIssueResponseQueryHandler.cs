/*
 * Maps an Asialuxe booking reply onto the system's issue-ticket response. The reply's IsSuccess
 * decides Successful and Status, and on success the provider's pnr and order id fill Reference and
 * ReservationNo. Error fields are filled whether or not the call succeeded. Price and currency
 * come from the stored request and the client, not from the reply.
 */
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.Objects.Panel;
using Application.UseCases.Api.Flights.Asialuxe.Issue.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Asialuxe.Issue.Handler.Queries
{
    internal class AsialuxeCreateSystemIssueResponseQueryHandler : IRequestHandler<AsialuxeCreateSystemIssueResponseQuery, IssueTicketResponseDTOModel>
    {
        public Task<IssueTicketResponseDTOModel> Handle(AsialuxeCreateSystemIssueResponseQuery inputParams, CancellationToken cancellationToken)
        {
            bool successful = inputParams.AsialuxeBookFlightResponse.IsSuccess;

            return Task.FromResult(new IssueTicketResponseDTOModel
            {
                Successful = successful,
                Status = successful ? "Successful" : "Failed",
                RequestType = (int)Enums.Shared.RequestTypes.Issue,
                ReservationID = inputParams.ReservationID,
                Reference = successful ? inputParams.AsialuxeBookFlightResponse.Response.data.pnr : null,
                ReservationNo = successful ? inputParams.AsialuxeBookFlightResponse.Response.data.id.ToString() : null,
                ErrorCode = inputParams.AsialuxeBookFlightResponse.Response != null ? inputParams.AsialuxeBookFlightResponse.Response.error.GetValueOrDefault().ToString() : "FM408",
                ErrorMessage = inputParams.AsialuxeBookFlightResponse.Response != null ? inputParams.AsialuxeBookFlightResponse.Response?.message : SystemCommonMessage.InvalidResponseFromProvider,
                EndUserMessageCode = null,
                EndUserMessage = null,
                RequestDateTime = DateTime.UtcNow.ToString("o"),
                TotalPrice = inputParams.ReserveRequest.RequestFlightProposal.TotalPrice,
                Currency = inputParams.ClientProvider.Client.Currency.Code,
                PriceChanged = false,
            });
        }
    }
}
