/*
 * Merges one provider search result into an accumulating system search response, so the same
 * response object can collect results across repeated calls. Error codes and messages are
 * concatenated, the provider trace fields are overwritten, and flight proposals are appended. A
 * null provider result leaves the response untouched.
 */
using Application.Contracts.Application.Utilities.Api;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.Travelist.Search.Commands;
using Application.UseCases.Api.Flights.Travelist.Search.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Travelist.Search.Handlers.Commands;
internal class TravelistAppendFlightSearchResponseToMainResponseCommandHandler : IRequestHandler<TravelistAppendFlightSearchResponseToMainResponseCommand, FlightSearchResponseDTOModel>
{
    private readonly IFlightUtilities _flightUtilities;
    public TravelistAppendFlightSearchResponseToMainResponseCommandHandler(IFlightUtilities flightUtilities)
    {
        _flightUtilities = flightUtilities;
    }

    public Task<FlightSearchResponseDTOModel> Handle(TravelistAppendFlightSearchResponseToMainResponseCommand inputParams, CancellationToken cancellationToken)
    {
        if (inputParams.flightSearchResponse != null)
        {
            // Texts are appended with a trailing " | " separator, and only when HasIllegalExpr
            // returns false. Starting from null, two merges with "E1" and "E2" yield "E1 | E2 | ".
            if (!string.IsNullOrEmpty(inputParams.flightSearchResponse.ErrorCode) && !_flightUtilities.HasIllegalExpr(inputParams.flightSearchResponse.ErrorCode))
            {
                inputParams.response.ErrorCode += inputParams.flightSearchResponse.ErrorCode + " | ";
            }
            if (!string.IsNullOrEmpty(inputParams.flightSearchResponse.ErrorMessage) && !_flightUtilities.HasIllegalExpr(inputParams.flightSearchResponse.ErrorMessage))
            {
                inputParams.response.ErrorMessage += inputParams.flightSearchResponse.ErrorMessage + " | ";
            }
            // These three fields are replaced rather than accumulated, so after several merges
            // they hold only the last provider result's values.
            inputParams.response.ProviderRequest = inputParams.flightSearchResponse.ProviderRequest;
            inputParams.response.ProviderResponse = inputParams.flightSearchResponse.ProviderResponse;
            inputParams.response.ExecTime = inputParams.flightSearchResponse.ExecTime;
            if (inputParams.flightSearchResponse.FlightProposals != null && inputParams.flightSearchResponse.FlightProposals.Any())
            {
                // AddRange needs response.FlightProposals to be non-null already. Proposals from
                // earlier merges are kept.
                inputParams.response.FlightProposals.AddRange(inputParams.flightSearchResponse.FlightProposals);
            }
        }

        // The mutated input response is returned, so callers keep working on the same instance.
        return Task.FromResult(inputParams.response);
    }
}
