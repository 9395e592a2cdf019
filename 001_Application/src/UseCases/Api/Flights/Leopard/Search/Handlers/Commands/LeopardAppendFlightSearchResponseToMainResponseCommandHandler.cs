/*
 * Merges one Leopard search result into the shared main response and returns that same object,
 * changed in place. The error code and message are appended with a trailing " | " separator, but
 * only when they are non-empty and pass the HasIllegalExpr check. ExecTime and the provider
 * request and response are overwritten, so the last merged result wins. Proposals are appended,
 * and AddRange needs the main FlightProposals list to exist already.
 */
using Application.Contracts.Application.Utilities.Api;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.Leopard.Search.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Search.Handlers.Commands;

internal class LeopardAppendFlightSearchResponseToMainResponseCommandHandler
    : IRequestHandler<LeopardAppendFlightSearchResponseToMainResponseCommand, FlightSearchResponseDTOModel>
{
    private readonly IFlightUtilities _flightUtilities;

    public LeopardAppendFlightSearchResponseToMainResponseCommandHandler(IFlightUtilities flightUtilities)
    {
        _flightUtilities = flightUtilities;
    }

    public Task<FlightSearchResponseDTOModel> Handle(LeopardAppendFlightSearchResponseToMainResponseCommand inputParams,
        CancellationToken cancellationToken)
    {
        if (inputParams.flightSearchResponse != null)
        {
            // A null main ErrorCode concatenates as empty, so merging "E1" gives "E1 | ", and then
            // merging "E2" gives "E1 | E2 | ".
            if ((!string.IsNullOrEmpty(inputParams.flightSearchResponse.ErrorCode)) && (!_flightUtilities.HasIllegalExpr(inputParams.flightSearchResponse.ErrorCode)))
                inputParams.response.ErrorCode += inputParams.flightSearchResponse.ErrorCode + " | ";
            if ((!string.IsNullOrEmpty(inputParams.flightSearchResponse.ErrorMessage)) && (!_flightUtilities.HasIllegalExpr(inputParams.flightSearchResponse.ErrorMessage)))
                inputParams.response.ErrorMessage += inputParams.flightSearchResponse.ErrorMessage + " | ";
            inputParams.response.ExecTime = inputParams.flightSearchResponse.ExecTime;
            inputParams.response.ProviderRequest = inputParams.flightSearchResponse.ProviderRequest;
            inputParams.response.ProviderResponse = inputParams.flightSearchResponse.ProviderResponse;
            if ((inputParams.flightSearchResponse.FlightProposals != null) && inputParams.flightSearchResponse.FlightProposals.Any())
                inputParams.response.FlightProposals.AddRange(inputParams.flightSearchResponse.FlightProposals);
        }

        return Task.FromResult(inputParams.response);
    }
}
