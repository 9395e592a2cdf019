/*
 * Adds a markup or discount amount to every passenger pricing entry of each flight proposal in a
 * search response. Handle narrows the cached fare rules to one rule per proposal. A rule must
 * match the rule type, client, provider, marketing carrier, the first flight group's origin and
 * destination, and the departure date. Handle then resolves provider, client and rule exchange
 * rates from cached exchange-rate rules, falling back to plain currency rates. Each pax total is
 * converted to TRY, and CalculateFareRuleAmountTRY turns the rule value into a signed TRY amount.
 * The proposals are changed in place and the same response object is returned.
 */
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Application.MemoryCache.Shared;
using Application.Contracts.Application.Utilities.Shared;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.VairableDefinitions.FlightFareRules;
using Application.DTOs.Shared.VairableDefinitions;
using Application.Enums.Shared;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using Application.Utilities;
using Domain.Enums;
using MediatR;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Handlers.Commands
{
    /// <summary>
    /// MediatR handler. It holds no state between calls beyond the injected caches and converter.
    /// </summary>
    internal class FlightSearchCalculationCommandHandler : IRequestHandler<FlightSearchCalculationCommand, FlightSearchResponseDTOModel>
    {
        private readonly IFlightFareRulesMemoryCache _flightFareRulesMemoryCache;
        private readonly IAirportsMemoryCache _airportsMemoryCache;
        private readonly ICurrencyConvertor _currencyConvertor;
        private readonly ICurrencyExchangeRateRulesMemoryCache _currencyExchangeRateRulesMemoryCache;
        private readonly ICurrenciesMemoryCache _currenciesMemoryCache;

        public FlightSearchCalculationCommandHandler(
            IFlightFareRulesMemoryCache flightFareRulesMemoryCache,
            IAirportsMemoryCache airportsMemoryCache,
            ICurrencyConvertor currencyConvertor,
            ICurrencyExchangeRateRulesMemoryCache currencyExchangeRateRulesMemoryCache,
            ICurrenciesMemoryCache currenciesMemoryCache)
        {
            _flightFareRulesMemoryCache = flightFareRulesMemoryCache;
            _airportsMemoryCache = airportsMemoryCache;
            _currencyConvertor = currencyConvertor;
            _currencyExchangeRateRulesMemoryCache = currencyExchangeRateRulesMemoryCache;
            _currenciesMemoryCache = currenciesMemoryCache;
        }

        public async Task<FlightSearchResponseDTOModel> Handle(FlightSearchCalculationCommand inputParams, CancellationToken cancellationToken)
        {
            // The full rule set is read from the cache on every call and filtered in memory.
            var allFlightFareRules = await _flightFareRulesMemoryCache.GetAll();
            // Only rules of the requested type (markup or discount) are considered, matched by
            // comparing the enum's int value with FlightFareRuleTypeId.
            var flightFareRules = allFlightFareRules.Where(c => c.FlightFareRuleTypeId == (int)inputParams.FlightFareRuleType).ToList();

            // A rule with an empty client list applies to every client. Otherwise the requesting
            // client must be listed. The provider and airline filters below follow the same
            // empty-means-all rule.
            flightFareRules = flightFareRules.Where(c =>
                                                {
                                                    if (c.FlightFareRuleClients.Any())
                                                        return c.FlightFareRuleClients.Any(x => x.ClientId == inputParams.Client.Id);

                                                    return true;
                                                }).ToList();

            foreach (var flightProposal in inputParams.Response.FlightProposals)
            {
                // A proposal whose provider currency is not in the cache is skipped entirely. It
                // gets no exchange rates and no FlightFareRuleAmounts entries.
                var providerCurrency = await _currenciesMemoryCache.Find(flightProposal.ProviderCurrency);

                if (providerCurrency != null)
                {
                    // Provider filtering is done per proposal on a fresh copy, so the
                    // client-filtered list stays intact for the next proposal.
                    var matchingFareRules = flightFareRules.ToList().Where(c =>
                                                                                {
                                                                                    if (c.FlightFareRuleProviders.Any())
                                                                                        return c.FlightFareRuleProviders.Any(x => x.ProviderId == flightProposal.ProviderId);

                                                                                    return true;
                                                                                }).ToList();

                    // Airline rules match on the airline code against the proposal's marketing
                    // carrier.
                    matchingFareRules = matchingFareRules.Where(c =>
                                                                {
                                                                    if (c.FlightFareRuleAirlines.Any())
                                                                        return c.FlightFareRuleAirlines.Any(x => x.Airline.Code == flightProposal.MarketingCarrier);

                                                                    return true;
                                                                }).ToList();

                    FlightFareRulesDTOModel flightFareRule = null;
                    // When no rule survives, flightFareRule stays null and every amount below
                    // becomes zero. When several survive, the one with the lowest Inx wins, and
                    // ties go to the highest Id.
                    if (matchingFareRules != null && matchingFareRules.Any())
                    {
                        // Only the first flight group's origin and destination are used, and First
                        // throws if FlightGroups is empty.
                        var orgin = await _airportsMemoryCache.Find(flightProposal.FlightGroups.First().Origin);
                        var destination = await _airportsMemoryCache.Find(flightProposal.FlightGroups.First().Destination);

                        // A rule with no origin-destination rows matches any route. Otherwise some
                        // row must match the origin by airport, city or country id, or have all
                        // three origin ids null. A row must match the destination in the same way,
                        // and it may be a different row from the one matching the origin. If the
                        // airport lookup returned null, only the all-null rows can match that
                        // side.
                        flightFareRule = matchingFareRules.Where(c => (!c.FlightFareRuleOriginDestinations.Any() || c.FlightFareRuleOriginDestinations.Any(x => (orgin != null && (x.OriginAirportId == orgin.AirportId || x.OriginCityId == orgin.CityId || x.OriginCountryId == orgin.CountryId)) || (x.OriginAirportId == null && x.OriginCityId == null && x.OriginCountryId == null))) &&
                                                                      (!c.FlightFareRuleOriginDestinations.Any() || c.FlightFareRuleOriginDestinations.Any(x => (destination != null && (x.DestinationAirportId == destination.AirportId || x.DestinationCityId == destination.CityId || x.DestinationCountryId == destination.CountryId)) || (x.DestinationAirportId == null && x.DestinationCityId == null && x.DestinationCountryId == null)))
                                                                )
                                                        .Where(c =>
                                                                {
                                                                    // The departure date string is parsed with
                                                                    // Convert.ToDateTime and must be on or after
                                                                    // FlightDateFrom. A rule with no start date passes.
                                                                    if (c.FlightDateFrom != null)
                                                                    {
                                                                        if (c.FlightDateFrom != null)
                                                                            return (c.FlightDateFrom <= Convert.ToDateTime(flightProposal.FlightGroups.First().DepartureDate));
                                                                        else
                                                                            return false;
                                                                    }
                                                                    else
                                                                        return true;
                                                                })
                                                        .Where(c =>
                                                                {
                                                                    // The parsed departure date must be on or before
                                                                    // FlightDateTo. A rule with no end date passes.
                                                                    if (c.FlightDateTo != null)
                                                                    {
                                                                        if (c.FlightDateTo != null)
                                                                            return (Convert.ToDateTime(flightProposal.FlightGroups.First().DepartureDate) <= c.FlightDateTo);
                                                                        else
                                                                            return false;
                                                                    }
                                                                    else
                                                                        return true;
                                                                })
                                                        .OrderBy(c => c.Inx)
                                                        .ThenByDescending(c => c.Id)
                                                        .FirstOrDefault();
                    }

                    // Exchange-rate rules are fetched once per proposal and used for both the rule
                    // currency and the provider and client currencies.
                    var currencyExchangeRates = await _currencyExchangeRateRulesMemoryCache.GetAll();

                    // The default rate for the rule's own currency is that currency's
                    // ExchangeRate. It stays null when no rule was chosen.
                    decimal? flightFareRuleCurrencyExchangeRate = flightFareRule?.Currency?.ExchangeRate;
                    if (flightFareRule != null && currencyExchangeRates != null && currencyExchangeRates.Any())
                    {
                        // Client-side exchange rules are tried first: IsApplyClients is set, the
                        // client list is empty or contains the client, and ClientCurrencyId equals
                        // the fare rule's currency. The highest Id wins and supplies
                        // ClientExchangeRate.
                        var currencyExchangeRate = currencyExchangeRates.Where(c => c.IsApplyClients && (!c.CurrencyExchangeRateRuleClients.Any() || c.CurrencyExchangeRateRuleClients.Any(x => x.ClientId == inputParams.Client.Id)) &&
                                                                                c.ClientCurrencyId == flightFareRule.CurrencyId
                                                                                ).OrderByDescending(c => c.Id).FirstOrDefault();
                        if (currencyExchangeRate == null)
                        {
                            // Without a client-side match, provider-side rules for this provider
                            // whose ProviderCurrencyId equals the fare rule's currency are tried,
                            // and ProviderExchangeRate is used. If neither matches, the currency
                            // default from above is kept.
                            currencyExchangeRate = currencyExchangeRates.Where(c => c.IsApplyProviders && (!c.CurrencyExchangeRateRuleProviders.Any() || c.CurrencyExchangeRateRuleProviders.Any(x => x.ProviderId == flightProposal.ProviderId)) &&
                                                                                c.ProviderCurrencyId == flightFareRule.CurrencyId
                                                                                  ).OrderByDescending(c => c.Id).FirstOrDefault();
                            if (currencyExchangeRate != null)
                            {
                                flightFareRuleCurrencyExchangeRate = currencyExchangeRate.ProviderExchangeRate;
                            }
                        }
                        else
                        {
                            flightFareRuleCurrencyExchangeRate = currencyExchangeRate.ClientExchangeRate;
                        }
                    }

                    // Picks the newest provider-side rule for this provider and the proposal's
                    // provider currency.
                    var providerExchangeRate = currencyExchangeRates.Where(c => c.IsApplyProviders && (!c.CurrencyExchangeRateRuleProviders.Any() || c.CurrencyExchangeRateRuleProviders.Any(x => x.ProviderId == flightProposal.ProviderId)) &&
                                                                                c.ProviderCurrencyId == providerCurrency.Id
                                                                                ).OrderByDescending(c => c.Id).FirstOrDefault();

                    // Picks the newest client-side rule for this client and the client's currency.
                    var clientExchangeRate = currencyExchangeRates.Where(c => c.IsApplyClients && (!c.CurrencyExchangeRateRuleClients.Any() || c.CurrencyExchangeRateRuleClients.Any(x => x.ClientId == inputParams.Client.Id)) &&
                                                                                c.ClientCurrencyId == inputParams.Client.CurrencyId
                                                                                ).OrderByDescending(c => c.Id).FirstOrDefault();

                    // First throws if the client has no ClientProviders entry for this proposal's
                    // provider.
                    var clientProvider = inputParams.Client.ClientProviders.First(c => flightProposal.ProviderId == c.ProviderId);

                    flightProposal.Provider_CurrencyId = providerCurrency.Id;
                    // A matching rule's rate is used only when it is non-zero. Otherwise the
                    // provider currency's own ExchangeRate is used. The same applies to the client
                    // rate below.
                    flightProposal.Provider_CurrencyExchangeRate = (providerExchangeRate != null && providerExchangeRate.ProviderExchangeRate != decimal.Zero) ? providerExchangeRate.ProviderExchangeRate : providerCurrency.ExchangeRate;

                    flightProposal.Client_CurrencyId = clientProvider.Client.CurrencyId;
                    flightProposal.Client_CurrencyExchangeRate = (clientExchangeRate != null && clientExchangeRate.ClientExchangeRate != decimal.Zero) ? clientExchangeRate.ClientExchangeRate : clientProvider.Client.Currency.ExchangeRate;

                    foreach (var pricePax in flightProposal.Pricing)
                    {
                        // Each pax type's TotalRef is converted from the provider currency to TRY
                        // at the provider rate just stored. The currency id is cast straight to
                        // CurrencyType.
                        var priceRefTRY = await _currencyConvertor.Convert(pricePax.TotalRef, (CurrencyType)providerCurrency.Id, CurrencyType.TRY, flightProposal.Provider_CurrencyExchangeRate.Value, decimal.Zero);

                        // Pax type is compared case-insensitively, and any type other than infant
                        // or child is counted as adult. Value throws if the chosen count is null.
                        var paxCount = pricePax.PaxType.ToLower() == "infant"
                            ? flightProposal.InfantCount.Value
                            : pricePax.PaxType.ToLower() == "child"
                            ? flightProposal.ChildCount.Value
                            : flightProposal.AdultCount.Value;


                        // A discount negates the computed amount, so markups come out positive and
                        // discounts negative.
                        var coefficient = inputParams.FlightFareRuleType == FlightFareRuleType.Discount ? -1 : 1;
                        // The rule value is picked per pax type in the same way as the count. It
                        // is zero when no rule matched.
                        var fareRuleValue = flightFareRule == null ? decimal.Zero :
                            pricePax.PaxType.ToLower() == "infant"
                            ? flightFareRule.InfantValue
                            : pricePax.PaxType.ToLower() == "child"
                            ? flightFareRule.ChildValue
                            : flightFareRule.AdultValue;

                        // The per-pax amount is the TRY rule amount times the number of flight
                        // groups. For example, two flight groups with a fixed 50 TRY rule give 100
                        // TRY per passenger.
                        var fareRuleAmount = flightFareRule == null ? decimal.Zero :
                                (decimal)flightProposal.FlightGroups.Count()
                                * await CalculateFareRuleAmountTRY(priceRefTRY, coefficient,
                                                                fareRuleValue,
                                                                (CurrencyType)flightFareRule.CurrencyId,
                                                                (Application.Enums.Shared.FlightFareRuleCalculationMethodType)flightFareRule.FlightFareRuleCalculationMethodTypeId,
                                                                    flightFareRuleCurrencyExchangeRate.Value);

                        // One entry is appended per pricing row even when no rule matched, in
                        // which case every value is zero. For example, 2 adults with an amount of
                        // 100 give a TotalAmount of 200. RefCurrencyId and RefCurrencyExchangeRate
                        // are filled only for the Amount calculation method.
                        pricePax.FlightFareRuleAmounts.Add(new FlightFareRuleAmountDTOModel
                        {
                            FlightFareRuleType = inputParams.FlightFareRuleType,
                            TotalAmount = (paxCount * fareRuleAmount),
                            Amount = fareRuleAmount,
                            RefAmount = fareRuleValue,
                            RefCurrencyId = (flightFareRule != null && (int)flightFareRule.FlightFareRuleCalculationMethodTypeId == (int)FlightFareRuleCalculationMethodType.Amount) ? (int?)flightFareRule.CurrencyId : default,
                            RefCurrencyExchangeRate = (flightFareRule != null && (int)flightFareRule.FlightFareRuleCalculationMethodTypeId == (int)FlightFareRuleCalculationMethodType.Amount ? (decimal?)flightFareRuleCurrencyExchangeRate.Value : default)
                        });
                    }
                }
            }
            // The input response instance is returned with its proposals mutated.
            return inputParams.Response;
        }

        /// <summary>
        /// The percent method computes coefficient times priceRefTRY times the value over 100,
        /// rounded by MathProvider.RoundUp to 2 decimals. For example, 1000 TRY at 5 gives 50, or
        /// -50 for a discount. Any other method converts the fixed value from the rule currency to
        /// TRY at the given rate and applies the sign. A price of zero or less yields zero under
        /// either method.
        /// </summary>
        public async Task<decimal> CalculateFareRuleAmountTRY(decimal priceRefTRY, int coefficient, decimal fareRuleValue, CurrencyType fareRuleCurrencyType,
                                                                 FlightFareRuleCalculationMethodType flightFareRuleCalculationMethodType, decimal currencyExchangeRate)
        {
            var fareRuleAmount = flightFareRuleCalculationMethodType == FlightFareRuleCalculationMethodType.Percent
                                  ? (priceRefTRY > decimal.Zero ? (decimal)coefficient * MathProvider.RoundUp((priceRefTRY * fareRuleValue / 100), 2) : decimal.Zero)
                                  : (priceRefTRY > decimal.Zero ? (decimal)coefficient * await _currencyConvertor.Convert(fareRuleValue, fareRuleCurrencyType, CurrencyType.TRY, currencyExchangeRate, decimal.Zero) : decimal.Zero);
            return fareRuleAmount;
        }
    }
}
