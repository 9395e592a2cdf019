/*
 * Computes final client-currency prices for each flight proposal in a search response and writes
 * them back into that same response object. For each proposal it converts every pricing entry and
 * sums the entries weighted by passenger count. It also totals the fare rule amounts per rule type
 * and records the single adult fare. The currency convertor is the only dependency and is called
 * twice per pricing entry.
 */
using Application.Contracts.Application.Utilities.Shared;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.Enums.Shared;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Handlers.Commands
{
    internal class FinalizeFlightSearchCalculationCommandHandler : IRequestHandler<FinalizeFlightSearchCalculationCommand, FlightSearchResponseDTOModel?>
    {
        private readonly ICurrencyConvertor _currencyConvertor;

        public FinalizeFlightSearchCalculationCommandHandler(ICurrencyConvertor currencyConvertor)
        {
            _currencyConvertor = currencyConvertor;
        }

        public async Task<FlightSearchResponseDTOModel?> Handle(FinalizeFlightSearchCalculationCommand inputParams, CancellationToken cancellationToken)
        {

            // Proposals and their pricing entries are changed in place; no copy of the response is
            // made.
            foreach (FlightProposalDTOModel flightProposal in inputParams.Response.FlightProposals)
            {
                var totalPrice = 0m;
                var totalPriceRef = 0m;
                var totalfareRuleAmount = 0m;

                foreach (PricingDTOModel pricePax in flightProposal.Pricing)
                {
                    // PaxType is compared case-insensitively, and any type other than infant or
                    // child is weighted by AdultCount. The chosen count must have a value, since
                    // .Value is read directly.
                    int paxCount = pricePax.PaxType.ToLower() == "infant" ? flightProposal.InfantCount.Value : pricePax.PaxType.ToLower() == "child" ? flightProposal.ChildCount.Value : flightProposal.AdultCount.Value;

                    // Prices are first brought to TRY using the provider's rate, because fare rule
                    // amounts are added in TRY before the final conversion.
                    pricePax.Total = await _currencyConvertor.Convert(pricePax.TotalRef, (Domain.Enums.CurrencyType)flightProposal.Provider_CurrencyId.Value, Domain.Enums.CurrencyType.TRY, flightProposal.Provider_CurrencyExchangeRate.Value, 0);
                    pricePax.Total += pricePax.FlightFareRuleAmounts.Sum(c => c.Amount.GetValueOrDefault());

                    // Converts the TRY sum into the client currency, so Total is per passenger in
                    // client currency while TotalRef stays in provider currency.
                    pricePax.Total = await _currencyConvertor.Convert(pricePax.Total, Domain.Enums.CurrencyType.TRY, (Domain.Enums.CurrencyType)flightProposal.Client_CurrencyId.Value, 0, flightProposal.Client_CurrencyExchangeRate.Value);

                    // Weights the per-passenger client price by head count; for example, 2
                    // children at 150 add 300 to totalPrice.
                    totalPrice += paxCount * pricePax.Total;
                    totalPriceRef += paxCount * pricePax.TotalRef;
                    // Uses TotalAmount, not the per-pax Amount added above, and is not multiplied
                    // by paxCount; a missing TotalAmount counts as zero.
                    totalfareRuleAmount += pricePax.FlightFareRuleAmounts.Sum(c => c.TotalAmount.GetValueOrDefault());
                }


                // Builds one summary for each fare rule type that appears in any pricing entry of
                // this proposal; types with no matching amounts get no entry. The currency fields
                // come from the first match, and entries are appended to
                // FlightFareRuleTotalAmounts, which must already exist.
                foreach (FlightFareRuleType fareRuleType in Enum.GetValues(typeof(FlightFareRuleType)))
                {
                    var calc = flightProposal.Pricing.SelectMany(p => p.FlightFareRuleAmounts).Where(c => c.FlightFareRuleType == fareRuleType);
                    if (calc != null && calc.Any())
                    {
                        flightProposal.FlightFareRuleTotalAmounts.Add(new FlightFareRuleTotalAmountDTOModel
                        {
                            FlightFareRuleType = fareRuleType,
                            Amount = calc.Sum(c => c.TotalAmount.GetValueOrDefault()),
                            RefCurrencyId = calc.First().RefCurrencyId,
                            RefCurrencyExchangeRate = calc.First().RefCurrencyExchangeRate
                        });
                    }
                }


                flightProposal.Total = totalPrice;
                flightProposal.TotalFlightFareRulesAmount = totalfareRuleAmount;
                // Both single-adult values come from the first pricing entry whose PaxType is
                // adult, and First throws if a proposal has none. Total here is the converted
                // client price, while TotalRef is the provider price.
                flightProposal.TotalSingleAdultFare = flightProposal.Pricing.First(c => c.PaxType.ToLower() == "adult").Total;
                flightProposal.TotalSingleAdultFareRef = flightProposal.Pricing.First(c => c.PaxType.ToLower() == "adult").TotalRef;

            }


            // Returns the same response instance that was passed in, now holding the computed
            // totals.
            return inputParams.Response;
        }
    }
}
