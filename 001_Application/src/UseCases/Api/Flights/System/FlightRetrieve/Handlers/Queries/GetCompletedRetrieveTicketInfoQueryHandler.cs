/*
 * Fills a retrieve response from a stored issue request. It copies the reservation ID, the client
 * currency code, the error code and message, and the proposal total price onto the response object
 * passed in. It then sets the price as unchanged and returns that same object as an already
 * completed task.
 */
using MediatR;
using Application.UseCases.Api.Flights.System.FlightRetrieve.Queries;
using Application.DTOs.Api.Flights.System.Retrieve.Response;

namespace Application.UseCases.Api.Flights.System.FlightRetrieve.Handlers.Queries;

public class GetCompletedRetrieveTicketInfoQueryHandler : IRequestHandler<GetCompletedRetrieveTicketInfoQuery, RetrieveTicketInfoDTOModel>
{
    public Task<RetrieveTicketInfoDTOModel> Handle(GetCompletedRetrieveTicketInfoQuery inputParams, CancellationToken cancellationToken)
    {
        #region GetCompletedRetrieveTicketInfo

        inputParams.retrieveResponse.ReservationID = inputParams.issueRequest.ReservationID;
        inputParams.retrieveResponse.Currency = inputParams.issueRequest.Client.Currency.Code;
        inputParams.retrieveResponse.MessageCode = inputParams.issueRequest.ErrorCode;
        inputParams.retrieveResponse.MessageText = inputParams.issueRequest.ErrorMessage;
        inputParams.retrieveResponse.TotalPrice = inputParams.issueRequest.RequestFlightProposal.TotalPrice;
        // Set to false unconditionally; this handler makes no price comparison.
        inputParams.retrieveResponse.PriceChanged = false;

        #endregion GetCompletedRetrieveTicketInfo

        return Task.FromResult(inputParams.retrieveResponse);
    }
}
