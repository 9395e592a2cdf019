/*
 * Merges one Paximum flight search result into a shared main search response and returns that same
 * main response object. Error text is accumulated, provider trace fields are replaced and flight
 * proposals are appended, so repeated calls can fold several results into one response. A null
 * incoming result leaves the main response unchanged.
 */
using Application.Contracts.Application.Utilities.Api;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.Paximum.Search.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Search.Handlers.Commands;

internal class PaximumAppendFlightSearchResponseToMainResponseCommandHandler : IRequestHandler<PaximumAppendFlightSearchResponseToMainResponseCommand, FlightSearchResponseDTOModel>
{
    private readonly IFlightUtilities _flightUtilities;

    public PaximumAppendFlightSearchResponseToMainResponseCommandHandler(IFlightUtilities flightUtilities)
    {
        _flightUtilities = flightUtilities;
    }

    public Task<FlightSearchResponseDTOModel> Handle(PaximumAppendFlightSearchResponseToMainResponseCommand inputParams, CancellationToken cancellationToken)
    {
        if (inputParams.flightSearchResponse != null)
        {
            // Codes and messages that HasIllegalExpr flags are dropped. Accepted ones are appended
            // with a trailing separator, so a null ErrorCode plus "E1" becomes "E1 | ", and a
            // second call adds "E2 | ".
            if (!string.IsNullOrEmpty(inputParams.flightSearchResponse.ErrorCode) && !_flightUtilities.HasIllegalExpr(inputParams.flightSearchResponse.ErrorCode!))
                inputParams.response.ErrorCode += inputParams.flightSearchResponse.ErrorCode + " | ";
            if (!string.IsNullOrEmpty(inputParams.flightSearchResponse.ErrorMessage) && !_flightUtilities.HasIllegalExpr(inputParams.flightSearchResponse.ErrorMessage!))
                inputParams.response.ErrorMessage += inputParams.flightSearchResponse.ErrorMessage + " | ";
            // These three fields are overwritten rather than merged, so after several calls they
            // hold the last non-null result's values.
            inputParams.response.ExecTime = inputParams.flightSearchResponse.ExecTime;
            inputParams.response.ProviderRequest = inputParams.flightSearchResponse.ProviderRequest;
            inputParams.response.ProviderResponse = inputParams.flightSearchResponse.ProviderResponse;
            // response.FlightProposals must already be a list. A null or empty incoming list
            // leaves it untouched.
            if (inputParams.flightSearchResponse.FlightProposals != null && inputParams.flightSearchResponse.FlightProposals.Any())
                inputParams.response.FlightProposals.AddRange(inputParams.flightSearchResponse.FlightProposals);
        }

        return Task.FromResult(inputParams.response);
    }
}
