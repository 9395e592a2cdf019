/*
 * Builds a Sepehr status request from a stored booking request and sends it through the retrieve
 * REST client, returning the wrapped response unchanged. The credentials come from the provider on
 * the request's flight proposal. The local inventory PNR is the request's Reference.
 */
using Application.Contracts.Infrastructure.Api.Flights.Sepehr;
using Application.DTOs.Api.Flights.Sepehr.Retrieve.GetStatus.RequestModel;
using Application.DTOs.Api.Flights.Sepehr.Retrieve.GetStatus.ResponseModel;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Sepehr.Retrieve.Queries;
using MediatR;


namespace Application.UseCases.Api.Flights.Sepehr.Retrieve.Handler.Queries
{
    public class SepehrRetrieveQueryHandler : IRequestHandler<SepehrRetrieveQuery, ApiResponse<SepehrStatusResponseDTOModel>>
    {
        private readonly ISepehrRetrieveRestClient _SepehrRetrieveService;

        public SepehrRetrieveQueryHandler(ISepehrRetrieveRestClient SepehrRetrieveService)
        {
            _SepehrRetrieveService = SepehrRetrieveService;
        }


        public async Task<ApiResponse<SepehrStatusResponseDTOModel>> Handle(SepehrRetrieveQuery inputParams, CancellationToken cancellationToken)
        {
            SepehrStatusRequestDTOModel sepehrStatusRequest = new SepehrStatusRequestDTOModel
            {
                Credential = new SepehrStatusCredentialRequestDTOModel
                {
                    Username = inputParams.issueRequest.RequestFlightProposal.Provider.Username,
                    Password = inputParams.issueRequest.RequestFlightProposal.Provider.Password
                },
                YourLocalInventoryPnr = inputParams.issueRequest.Reference,
            };

            // The reservation ID, client ID and provider go to the REST client together with the
            // request body. The cancellation token is not passed on.
            return await _SepehrRetrieveService.SendRequestToServer(inputParams.issueRequest.ReservationID, sepehrStatusRequest, inputParams.issueRequest.ClientId, inputParams.issueRequest.RequestFlightProposal.Provider);
        }
    }
}
