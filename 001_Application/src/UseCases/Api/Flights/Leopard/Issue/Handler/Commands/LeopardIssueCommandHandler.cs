/*
 * Builds a Leopard issue request from the stored reserve request. It then sends that request
 * through the Leopard issue client with the reservation id and client provider.
 */
using Application.Contracts.Infrastructure.Api.Flights.Leopard;
using Application.DTOs.Api.Flights.Leopard.Issue;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Leopard.Issue.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Issue.Handler.Commands
{
	public class LeopardIssueCommandHandler : IRequestHandler<LeopardIssueCommand, ApiResponse<LeopardIssueResponseDTOModel>>
	{
		protected readonly ILeopardIssueRestClient _leopardIssueRestClient;

		public LeopardIssueCommandHandler(ILeopardIssueRestClient leopardIssueRestClient)
		{
			_leopardIssueRestClient = leopardIssueRestClient;
		}

		public async Task<ApiResponse<LeopardIssueResponseDTOModel>> Handle(LeopardIssueCommand inputParams, CancellationToken cancellationToken)
		{
			var providerRef = inputParams.reserveRequest.RequestFlightProposal.FlightProposalReferenceEx; 
			// LeoRefrenceID is the text after the first '|' in FlightProposalReferenceEx. For
			// "AB|C12", IndexOf gives 2, so Substring(3, 3) gives "C12". With no '|', IndexOf is
			// -1 and the whole string is kept. The reference must not be null.
			LeopardIssueRequestDTOModel requestIssue = new()
			{
				LeoRefrenceID = providerRef.Substring(providerRef.IndexOf('|') + 1, providerRef.Length - providerRef.IndexOf('|') - 1),
			};
			return await _leopardIssueRestClient.SendRequest(inputParams.reserveRequest.ReservationID, requestIssue, inputParams.ClientProvider);
		}
	}
}
