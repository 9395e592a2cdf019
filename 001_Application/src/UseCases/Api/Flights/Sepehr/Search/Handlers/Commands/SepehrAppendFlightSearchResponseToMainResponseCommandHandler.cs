/*
 * Merges one provider's search result into the shared search response and returns that same
 * response object. Error codes and messages are appended, each followed by " | ". Provider
 * request, provider response and execution time are overwritten. Flight proposals are added to the
 * response's list, so calling this once per provider result collects proposals from all of them.
 */
using Application.Contracts.Application.Utilities.Api;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.Sepehr.Search.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Search.Handlers.Commands
{
    internal class SepehrAppendFlightSearchResponseToMainResponseCommandHandler
        : IRequestHandler<SepehrAppendFlightSearchResponseToMainResponseCommand, FlightSearchResponseDTOModel>
    {
        private readonly IFlightUtilities _flightUtilities;

        public SepehrAppendFlightSearchResponseToMainResponseCommandHandler(IFlightUtilities flightUtilities)
        {
            _flightUtilities = flightUtilities;
        }

        public Task<FlightSearchResponseDTOModel> Handle(SepehrAppendFlightSearchResponseToMainResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // When there is no provider result, the response comes back untouched.
            if (inputParams.flightSearchResponse != null)
            {
                //...ErrorCode...//
                if (!string.IsNullOrEmpty(inputParams.flightSearchResponse.ErrorCode)
                    && !_flightUtilities.HasIllegalExpr(inputParams.flightSearchResponse.ErrorCode))
                {
                    // Appending builds a running log across calls: "E1" and then "E2" give "E1 |
                    // E2 | ". A null starting value behaves like an empty string under C#
                    // concatenation. Values rejected by HasIllegalExpr are left out.
                    inputParams.response.ErrorCode += inputParams.flightSearchResponse.ErrorCode + " | ";
                }
                //...ErrorMessage...//
                if (!string.IsNullOrEmpty(inputParams.flightSearchResponse.ErrorMessage)
                    && !_flightUtilities.HasIllegalExpr(inputParams.flightSearchResponse.ErrorMessage))
                {
                    inputParams.response.ErrorMessage += inputParams.flightSearchResponse.ErrorMessage + " | ";
                }
                //...ProviderRequest...//
                inputParams.response.ProviderRequest = inputParams.flightSearchResponse.ProviderRequest;
                //...ProviderResponse...//
                inputParams.response.ProviderResponse = inputParams.flightSearchResponse.ProviderResponse;
                //...ExecTime...//
                inputParams.response.ExecTime = inputParams.flightSearchResponse.ExecTime;
                //...FlightProposals...//
                if (inputParams.flightSearchResponse.FlightProposals != null
                 && inputParams.flightSearchResponse.FlightProposals.Any())
                {
                    // AddRange needs response.FlightProposals to already be a list. An empty or
                    // null incoming list adds nothing.
                    inputParams.response.FlightProposals.AddRange(inputParams.flightSearchResponse.FlightProposals);
                }
            }

            return Task.FromResult(inputParams.response);
        }
    }
}
