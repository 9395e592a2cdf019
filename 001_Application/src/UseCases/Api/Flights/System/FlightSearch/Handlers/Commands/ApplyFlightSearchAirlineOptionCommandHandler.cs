/*
 * Keeps only the response proposals whose upper-cased marketing carrier appears in the request's
 * airline option list. It changes the response in place and returns it. A missing or empty option
 * list, or one holding only blank entries, leaves every proposal in place.
 */
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Handlers.Commands
{
    internal class ApplyFlightSearchAirlineOptionCommandHandler : IRequestHandler<ApplyFlightSearchAirlineOptionCommand, FlightSearchResponseDTOModel>
    {
        public Task<FlightSearchResponseDTOModel> Handle(ApplyFlightSearchAirlineOptionCommand inputParams, CancellationToken cancellationToken)
        {
            if (inputParams.flightSearchRequest.Options?.Airlines != null && inputParams.flightSearchRequest.Options.Airlines.Any())
            {
                // The loop walks this copy so that Remove can change the response's own list
                // without breaking the enumeration.
                var proposals = new List<FlightProposalDTOModel>(inputParams.flightSearchResponse.FlightProposals);
                if (inputParams.flightSearchRequest.Options.Airlines.Any(c => !string.IsNullOrWhiteSpace(c)))
                {
                    foreach (var proposal in proposals)
                    {
                        // Only the carrier is upper-cased. The option values are compared as they
                        // are given.
                        if (!inputParams.flightSearchRequest.Options.Airlines.Contains(proposal.MarketingCarrier.ToUpper()))
                        {
                            inputParams.flightSearchResponse.FlightProposals.Remove(proposal);
                        }
                    }
                }
            }
            return Task.FromResult(inputParams.flightSearchResponse);
        }
    }
}
