/*
 * Merges one provider's flight search result into the accumulated main response, which is changed
 * in place and returned, so repeated calls gather the results of several providers. A null
 * provider response leaves the main response as it is. Otherwise the provider's error code and
 * message are appended, a provider-data entry describing its call is added, and its proposals are
 * appended to the main proposal list.
 */
using Application.Contracts.Application.Utilities.Api;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Handlers.Commands
{
    internal class AppendFlightSearchResponseToMainResponseCommandHandler : IRequestHandler<AppendFlightSearchResponseToMainResponseCommand, FlightSearchResponseDTOModel>
    {
        private readonly IFlightUtilities _flightUtilities;

        public AppendFlightSearchResponseToMainResponseCommandHandler(IFlightUtilities flightUtilities)
        {
            _flightUtilities = flightUtilities;
        }

        public Task<FlightSearchResponseDTOModel> Handle(AppendFlightSearchResponseToMainResponseCommand inputParams, CancellationToken cancellationToken)
        {
            if (inputParams.providerFlightSearchResponse != null)
            {
                // The proposal list is created here so the AddRange below has a list to append to
                // even for the first provider. FlightSearchProviderData is not created here, so
                // the caller must pass it non-null.
                if (inputParams.mainFlightSearchResponse.FlightProposals == null)
                {
                    inputParams.mainFlightSearchResponse.FlightProposals = new List<Application.DTOs.Api.Flights.System.Search.Response.FlightProposalDTOModel>();
                }
                // Each accepted value gets a trailing " | ", so providers with codes E1 and E2
                // leave "E1 | E2 | " on the main response. Empty text and text that HasIllegalExpr
                // flags are skipped.
                if (!string.IsNullOrEmpty(inputParams.providerFlightSearchResponse.ErrorCode) && !_flightUtilities.HasIllegalExpr(inputParams.providerFlightSearchResponse.ErrorCode))
                {
                    inputParams.mainFlightSearchResponse.ErrorCode += $"{inputParams.providerFlightSearchResponse.ErrorCode} | ";
                }

                if (!string.IsNullOrEmpty(inputParams.providerFlightSearchResponse.ErrorMessage) && !_flightUtilities.HasIllegalExpr(inputParams.providerFlightSearchResponse.ErrorMessage))
                {
                    inputParams.mainFlightSearchResponse.ErrorMessage += $"{inputParams.providerFlightSearchResponse.ErrorMessage} | ";
                }

                // An entry is added for every non-null provider response, even one without
                // proposals. ResultCount falls back to 0 when the provider's proposal list is
                // null.
                inputParams.mainFlightSearchResponse.FlightSearchProviderData.Add(
                    new Application.DTOs.Api.Flights.System.Search.Response.FlightSearchProviderDataDTOModel
                    {
                        ProviderId = inputParams.providerFlightSearchResponse.ProviderId,
                        RequestUrl = inputParams.providerFlightSearchResponse.ProviderRequestUrl,
                        RequesHeaders = inputParams.providerFlightSearchResponse.ProviderRequestHeaders,
                        Request = inputParams.providerFlightSearchResponse.ProviderRequest,
                        ResponseHeaders = inputParams.providerFlightSearchResponse.ProviderResponseHeaders,
                        Response = inputParams.providerFlightSearchResponse.ProviderResponse,
                        ResultCount = inputParams.providerFlightSearchResponse.FlightProposals?.Count() ?? 0,
                        ExecTime = inputParams.providerFlightSearchResponse.ExecTime
                    }
                    );

                // Empty or null provider proposal lists add nothing.
                if (inputParams.providerFlightSearchResponse.FlightProposals != null && inputParams.providerFlightSearchResponse.FlightProposals.Any())
                {
                    inputParams.mainFlightSearchResponse.FlightProposals.AddRange(inputParams.providerFlightSearchResponse.FlightProposals);
                }

            }
            return Task.FromResult(inputParams.mainFlightSearchResponse);
        }
    }
}
