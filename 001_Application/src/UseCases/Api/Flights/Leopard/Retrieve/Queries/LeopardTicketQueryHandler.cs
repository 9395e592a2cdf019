/*
 * Fetches ticket details for a booking. The provider reference is cut from the stored proposal
 * reference and sent through the injected ticket rest client together with the reservation ID,
 * client ID and proposal provider. The client's ApiResponse is returned as is.
 */
using Application.Contracts.Infrastructure.Api.Flights.Leopard;
using Application.DTOs.Api.Flights.Leopard.Retrieve;
using Application.DTOs.Api.Flights.Leopard.Reserve;
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Retrieve.Queries;

public class LeopardTicketQueryHandler:IRequestHandler<LeopardTicketQuery,ApiResponse<LeopardTicketResponseDTOModel>>
{
	private readonly ILeopardTicketRestClient _leopardTicketRestClient;
	public LeopardTicketQueryHandler(ILeopardTicketRestClient leopardTicketRestClient)
	{
		_leopardTicketRestClient= leopardTicketRestClient;
	}
	
	public async Task<ApiResponse<LeopardTicketResponseDTOModel>> Handle(LeopardTicketQuery inputParams, CancellationToken cancellationToken)
	{
		var proposalRef = inputParams.issueRequest.RequestFlightProposal.FlightProposalReferenceEx;
		// Only the text after the first '|' is sent: for "abc|xyz" that is "xyz". With no '|',
		// IndexOf gives -1, so Substring(0, Length) keeps the whole string.
		LeopardTicketRequestDTOModel leopardTicketRequestDTOModel = new LeopardTicketRequestDTOModel()
		{
			LeoRefrenceID = proposalRef.Substring(proposalRef.IndexOf('|') + 1, proposalRef.Length - proposalRef.IndexOf('|') - 1),
		};

		// This call identifies the caller by ClientId and the proposal's Provider, not by a
		// client-provider object.
		return await _leopardTicketRestClient.SendRequest(inputParams.issueRequest.ReservationID, leopardTicketRequestDTOModel,
			inputParams.issueRequest.ClientId,inputParams.issueRequest.RequestFlightProposal.Provider);
	}
}
