/*
 * Merges one Turna search result into the shared aggregate response and returns that same
 * aggregate object. Error text is accumulated across calls, while provider request, provider
 * response and execution time are overwritten by each call. Flight proposals are appended. Because
 * the handler mutates the response passed in, callers that merge several providers must reuse one
 * response instance.
 */
using Application.Contracts.Application.Utilities.Api;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.Turna.Search.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Search.Handlers.Commands
{
    internal class TurnaAppendFlightSearchResponseToMainResponseCommandHandler : IRequestHandler<TurnaAppendFlightSearchResponseToMainResponseCommand, FlightSearchResponseDTOModel>
    {
        private readonly IFlightUtilities _flightUtilities;

        public TurnaAppendFlightSearchResponseToMainResponseCommandHandler(IFlightUtilities flightUtilities)
        {
            _flightUtilities = flightUtilities;
        }

        public Task<FlightSearchResponseDTOModel> Handle(TurnaAppendFlightSearchResponseToMainResponseCommand inputParams, CancellationToken cancellationToken)
        {
            if (inputParams.flightSearchResponse != null)
            {
                // Text is kept only if it is non-empty and HasIllegalExpr rejects it. Each kept
                // piece gets a trailing " | ", so merging "E1" and then "E2" yields "E1 | E2 | ".
                if (!string.IsNullOrEmpty(inputParams.flightSearchResponse.ErrorCode) && !_flightUtilities.HasIllegalExpr(inputParams.flightSearchResponse.ErrorCode))
                    inputParams.response.ErrorCode += inputParams.flightSearchResponse.ErrorCode + " | ";

                if (!string.IsNullOrEmpty(inputParams.flightSearchResponse.ErrorMessage) && !_flightUtilities.HasIllegalExpr(inputParams.flightSearchResponse.ErrorMessage))
                    inputParams.response.ErrorMessage += inputParams.flightSearchResponse.ErrorMessage + " | ";

                // These three assignments overwrite rather than append, so after several merges
                // only the last result's values remain.
                inputParams.response.ProviderRequest = inputParams.flightSearchResponse.ProviderRequest;
                inputParams.response.ProviderResponse = inputParams.flightSearchResponse.ProviderResponse;
                inputParams.response.ExecTime = inputParams.flightSearchResponse.ExecTime;
                // response.FlightProposals must already be a list, because AddRange is called on
                // it directly.
                if (inputParams.flightSearchResponse.FlightProposals != null && inputParams.flightSearchResponse.FlightProposals.Any()) inputParams.response.FlightProposals.AddRange(inputParams.flightSearchResponse.FlightProposals);
            }
            // If flightSearchResponse is null, the aggregate is returned unchanged.
            return Task.FromResult(inputParams.response);
        }
    }
}
