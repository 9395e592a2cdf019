/*
 * Fetches a reservation from the provider by building a PNR retrieve request from a stored booking
 * request and sending it through the injected retrieve REST client. All inputs come from the
 * query's IssueRequest: the credentials from its flight proposal's provider, the PNR from its
 * Reference, and the reservation ID and client ID, which are passed to the client alongside the
 * request body.
 */
using Application.Contracts.Infrastructure.Api.Flights.Airtour;
using Application.DTOs.Api.Flights.Airtour.Retrieve;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Airtour.Retrieve.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Retrieve.Handler.Queries
{
    public class AirtourRetrieveQueryHandler : IRequestHandler<AirtourRetrieveQuery, ApiResponse<AirtourRetrievePNRResponseDTOModel>>
    {
        #region Ctor & Injections 
        private readonly IAirtourRetrieveRestClient _airtourRetrieveService;

        public AirtourRetrieveQueryHandler(IAirtourRetrieveRestClient airtourRetrieveService)
        {
            _airtourRetrieveService = airtourRetrieveService;
        }
        #endregion
        public async Task<ApiResponse<AirtourRetrievePNRResponseDTOModel>> Handle(AirtourRetrieveQuery inputParams, CancellationToken cancellationToken)
        {
            #region Search For Request Passed User - API - Flights
            // RequestFlightProposal and its Provider must be loaded on the IssueRequest, or
            // building the POS throws a NullReferenceException.
            var requestData = new AirtourRetrievePNRRequestDTOModel
            {
                POS = new AirtourPOSDTOModel()
                {
                    Username = inputParams.IssueRequest.RequestFlightProposal.Provider.Username,
                    Password = inputParams.IssueRequest.RequestFlightProposal.Provider.Password
                },
                PNR =  inputParams.IssueRequest.Reference,
            };
            #endregion

            // The client's ApiResponse is returned unchanged, so callers see the provider's
            // success flag and payload directly.
            return await _airtourRetrieveService.SendRequestToServer(inputParams.IssueRequest.ReservationID, requestData, inputParams.IssueRequest.ClientId, inputParams.IssueRequest.RequestFlightProposal.Provider);
        }
    }
}
