/*
 * Builds the provider revalidation request by splitting the proposal's FlightProposalReferenceEx
 * at its first '|'. The text before it becomes SearchKey and the text after it becomes
 * LeoRefrenceID.
 */
using Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate;
using Application.UseCases.Api.Flights.Leopard.Reserve.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Reserve.Handlers.Commands;

internal class LeopardCreateRevalidationRequestCommandHandler:IRequestHandler<LeopardCreateRevalidationRequestCommand,LeopardRevalidateRequestDTOModel>
{
	public Task<LeopardRevalidateRequestDTOModel> Handle(LeopardCreateRevalidationRequestCommand inputParams, CancellationToken cancellationToken)
	{
		// For "abc|xyz", IndexOf returns 3, so SearchKey is "abc" and LeoRefrenceID is
		// Substring(4, 7-3-1) = "xyz". The reference must contain a '|', or Substring(0, -1)
		// throws.
		return Task.FromResult(new LeopardRevalidateRequestDTOModel
		{
			SearchKey = inputParams.flightSearchProposal.FlightProposalReferenceEx.Substring(0, inputParams.flightSearchProposal.FlightProposalReferenceEx.IndexOf('|')),
			LeoRefrenceID = inputParams.flightSearchProposal.FlightProposalReferenceEx.Substring(inputParams.flightSearchProposal.FlightProposalReferenceEx.IndexOf('|') + 1, inputParams.flightSearchProposal.FlightProposalReferenceEx.Length - inputParams.flightSearchProposal.FlightProposalReferenceEx.IndexOf('|') - 1),
		});
	}
}
