/*
 * Prepares a flight search response for the caller: it sets the success status, numbers the
 * proposals, trims the System field, zeroes provider-side price figures and drops proposals that
 * do not fit the request. Numbering runs before filtering, so the item numbers of the remaining
 * proposals can have gaps. When no proposals exist, the response gets an FM404 error instead.
 */
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.Objects.Panel;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using MediatR;
using System.Text.RegularExpressions;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Handlers.Commands
{
    internal class FinalizeFlightSearchResponseCommandHandler : IRequestHandler<FinalizeFlightSearchResponseCommand, FlightSearchResponseDTOModel>
    {
        public Task<FlightSearchResponseDTOModel> Handle(FinalizeFlightSearchResponseCommand inputParams, CancellationToken cancellationToken)
        {

            // Success here only means at least one proposal was present, before any filtering
            // below.
            inputParams.flightSearchResponse.Successful = inputParams.flightSearchResponse.FlightProposals != null && inputParams.flightSearchResponse.FlightProposals.Any();
            inputParams.flightSearchResponse.Status = inputParams.flightSearchResponse.Successful ? "Successful" : "Failed";


            int flightProposalsItemNumber = 1;
            if (inputParams.flightSearchResponse.FlightProposals != null && inputParams.flightSearchResponse.FlightProposals.Any())
            {
                foreach (var flightProposal in inputParams.flightSearchResponse.FlightProposals)
                {
                    flightProposal.ItemNumber = (flightProposalsItemNumber++).ToString();

                    // Keeps only the leading digits of System, so "12ABC" becomes "12"; when
                    // System does not start with a digit, ProviderId is used instead.
                    var exclude = Regex.Match(flightProposal.System, @"^\d+");
                    if (exclude.Success)
                    {
                        flightProposal.System = exclude.Value;
                    }
                    else
                    {
                        flightProposal.System = flightProposal.ProviderId.ToString();
                    }

                    // Reference, fare and tax figures are zeroed on the proposal and on each
                    // pricing entry, while Total and TotalSingleAdultFare keep their values.
                    flightProposal.TotalRef = 0;
                    flightProposal.TotalFare = 0;
                    flightProposal.TotalTax = 0;
                    flightProposal.TotalSingleAdultFareRef = 0;


                    foreach (var price in flightProposal.Pricing)
                    {
                        price.TotalRef = 0;
                        price.Fare = 0;
                        price.Tax = 0;
                    }

                }
            }


            if (inputParams.flightSearchResponse.Successful && inputParams.flightSearchResponse.FlightProposals != null && inputParams.flightSearchResponse.FlightProposals.Any())
            {
                inputParams.flightSearchResponse.ErrorCode = null;
                inputParams.flightSearchResponse.ErrorMessage = null;


                // Iterates over a copy because proposals are removed from the original list inside
                // the loop.
                foreach (var flightProposal in new List<FlightProposalDTOModel>(inputParams.flightSearchResponse.FlightProposals))
                {
                    // A proposal stays only if all of these hold: its passenger counts equal the
                    // request, its route count equals the requested origin-destination count, and
                    // Total is positive. Adults plus children must also fit the seat count parsed
                    // from the first flight group's Status, which defaults to 9 when Status is not
                    // numeric. For example, Status "4" with 3 adults and 2 children gives 5 > 4,
                    // so that proposal is removed.
                    if (flightProposal.AdultCount == inputParams.flightSearchRequest.Adult
                        && flightProposal.ChildCount == inputParams.flightSearchRequest.Child
                        && flightProposal.InfantCount == inputParams.flightSearchRequest.Infant
                        && (flightProposal.AdultCount.Value + flightProposal.ChildCount.Value) <= (int.TryParse(flightProposal.FlightGroups.First().Status, out var flightGroupsAvailabilityCode) ? flightGroupsAvailabilityCode : 9)
                        && inputParams.flightSearchRequest.OriginDestinations.Count() == flightProposal.FlightGroups.Count()
                        && flightProposal.Total > 0)
                    {
                        continue;
                    }

                    inputParams.flightSearchResponse.FlightProposals.Remove(flightProposal);
                }
            }
            else
            {
                // Reached only when no proposals came in; the other branch clears these error
                // fields.
                inputParams.flightSearchResponse.ErrorCode = "FM404";
                inputParams.flightSearchResponse.ErrorMessage = SystemCommonMessage.NoFlightFound;
            }

            return Task.FromResult(inputParams.flightSearchResponse);
        }
    }
}
