/*
 * Checks that fare, search, output and exchange-rate rules change the host's search results. Each
 * test inserts rule rows through the host's repositories and reloads the host's rule caches before
 * searching. InitializeAsync waits for the key-renewal job, leaves only providers 1 and 3 active
 * for the client and signs in; DisposeAsync makes every provider link active again. WithRules adds
 * the rules, runs the test body and deletes the rules in a finally block, so one test's rules do
 * not reach the next. Offers are compared per provider through their System string, and provider
 * 3, which no rule names, is the control.
 */
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.Enums.Shared;
using Domain.Models.VairableDefinitions;
using Domain.MongoModels.Bookings;
using Microsoft.Extensions.DependencyInjection;

namespace Api.Tests;

/// <summary>
/// The rules that price and filter the offers, each added as a row through the host's repositories while Sepehr (provider 1)
/// and Leopard (provider 3) are the client's suppliers; the rules name Sepehr, so Leopard's offers show what is left untouched.
/// </summary>
[Collection("Api")]
public class RulesTests(ApiFactory factory) : IAsyncLifetime
{
    /// <summary>
    /// Set in InitializeAsync after the provider limit is applied. xUnit builds a new instance of
    /// the class for each test, so each test gets its own signed-in client.
    /// </summary>
    private HttpClient _http;

    public async Task InitializeAsync()
    {
        // Must come before any search, because the suppliers that sign in need renewed keys.
        // KeysRenewed polls up to 100 times, 200 ms apart (about 20 seconds), and returns without
        // failing if the job never succeeds.
        await Flights.KeysRenewed(factory);
        // Only providers 1 and 3 stay active, and the client cache is reloaded so the host sees
        // the change at once.
        await Flights.UseOnly(factory, 1, 3);
        _http = await factory.SignedInClient();
    }

    /// <summary>
    /// With no ids, every link of the client becomes active again. This undoes both this class's
    /// limit and the single-provider limit that the round-trip test sets.
    /// </summary>
    public Task DisposeAsync() => Flights.UseOnly(factory);

    /// <summary>
    /// Returns the Total of the first offer whose System equals the provider id as a string.
    /// Returns null when that provider returned no offer or the proposal list is null, and the
    /// tests read null as meaning the provider's offers were filtered out.
    /// </summary>
    private static decimal? Total(FlightSearchResponseDTOModel search, string system) => search.FlightProposals?.FirstOrDefault(p => p.System == system)?.Total;

    /// <summary>
    /// The scope, and so the repository and caches resolved from it, stays alive across the body
    /// and the cleanup. The same repository instance therefore deletes the entities it added.
    /// </summary>
    private async Task<T> WithRules<TRule, T>(Func<Task<T>> body, params TRule[] rules) where TRule : class
    {
        using var scope = factory.Services.CreateScope();
        var sp = scope.ServiceProvider;
        var repository = sp.GetRequiredService<IRepository<TRule>>();
        // Reloads all four rule caches whatever TRule is, so one helper serves every rule kind. It
        // runs after both the insert and the delete, so the caches match the table during the body
        // and again afterwards.
        async Task Reload()
        {
            await sp.GetRequiredService<IFlightFareRulesMemoryCache>().Update();
            await sp.GetRequiredService<IFlightSearchRulesMemoryCache>().Update();
            await sp.GetRequiredService<IFlightSearchOutputRulesMemoryCache>().Update();
            await sp.GetRequiredService<ICurrencyExchangeRateRulesMemoryCache>().Update();
        }
        // The body runs only after the rows are saved and the caches reloaded.
        await repository.AddRangeAsync(rules.ToList());
        await repository.SaveChangesAsync();
        await Reload();
        try
        {
            return await body();
        }
        finally
        {
            // Runs even when the body throws. It deletes the same rule objects that were added,
            // then reloads the caches so the host stops applying them.
            repository.DeleteRange(rules.ToList());
            await repository.SaveChangesAsync();
            await Reload();
        }
    }

    /// <summary>
    /// Loads the USD currency row in its own short-lived scope. The fare rules and the
    /// exchange-rate rule use its Id, and the rate test also uses its ExchangeRate.
    /// </summary>
    private async Task<CurrenciesModel> Usd()
    {
        using var scope = factory.Services.CreateScope();
        return await scope.ServiceProvider.GetRequiredService<IRepository<CurrenciesModel>>().SingleOrDefaultAsync(c => c.Code == "USD");
    }

    /// <summary>
    /// Builds an active fare rule with the same value for adult, child and infant, with calculation
    /// type 1, limited to provider 1. Only that provider's offers should change.
    /// </summary>
    private static FlightFareRulesModel FareRule(FlightFareRuleType type, FlightFareRuleCalculationMethodType method, decimal value, int currencyId) => new()
    {
        Title = "test " + type, IsActive = true, AdultValue = value, ChildValue = value, InfantValue = value, CurrencyId = currencyId,
        FlightFareRuleTypeId = (int)type, FlightFareRuleCalculationMethodTypeId = (int)method, FlightFareRuleCalculationTypeId = 1,
        FlightFareRuleProviders = [new FlightFareRuleProvidersModel { ProviderId = 1 }], RegDateTime = DateTime.UtcNow, ModUserId = 1
    };

    [Fact]
    public async Task Fare_rules_mark_up_and_discount_the_offers_of_the_named_provider()
    {
        var before = await Flights.Search(_http);
        var usd = await Usd();
        var after = await WithRules(() => Flights.Search(_http),
            FareRule(FlightFareRuleType.Marckup1, FlightFareRuleCalculationMethodType.Percent, 10, usd.Id),
            FareRule(FlightFareRuleType.Discount, FlightFareRuleCalculationMethodType.Amount, 5, usd.Id));

        // The bounds assume the 10 percent markup is applied before the 5 USD discount. For
        // example, a total of 200 before should become 200 * 1.1 - 5 = 215, with 0.05 allowed
        // either way for rounding.
        Assert.InRange(Total(after, "1").Value, Total(before, "1").Value * 1.1m - 5 - 0.05m, Total(before, "1").Value * 1.1m - 5 + 0.05m);
        // No rule names provider 3, so its total must stay the same.
        Assert.Equal(Total(before, "3"), Total(after, "3"));
    }

    [Fact]
    public async Task A_search_rule_keeps_the_named_provider_off_the_excluded_route_only()
    {
        // An excluded search rule for provider 1, from origin country id 1 to destination country
        // id 2. The search in the other direction checks that only that direction is excluded.
        var rule = new FlightSearchRulesModel
        {
            Title = "no Sepehr IR-TR", IsActive = true, FlightRuleInclusionTypeId = (int)FlightRuleInclusionType.Excluded, RegDateTime = DateTime.UtcNow, ModUserId = 1,
            FlightSearchRuleProviders = [new FlightSearchRuleProvidersModel { ProviderId = 1 }],
            FlightSearchRuleOriginDestinations = [new FlightSearchRuleOriginDestinationsModel { OriginCountryId = 1, DestinationCountryId = 2, PriorityLevel = 1 }]
        };
        // Both searches run inside WithRules, so the rule is active for each.
        var (outbound, inbound) = await WithRules(async () => (await Flights.Search(_http), await Flights.Search(_http, "IST", "IKA")), rule);

        // Provider 1 must be missing outbound, while provider 3 still answers and provider 1 still
        // answers the reverse route.
        Assert.Null(Total(outbound, "1"));
        Assert.NotNull(Total(outbound, "3"));
        Assert.NotNull(Total(inbound, "1"));
    }

    [Fact]
    public async Task An_output_rule_drops_the_named_airline_from_the_named_provider()
    {
        // An output rule of the Included type that names provider 1 and airline id 3. The test
        // expects it to remove every provider 1 offer on this route and leave provider 3's offers.
        var rule = new FlightSearchOutputRulesModel
        {
            Title = "no TK from Sepehr", IsActive = true, FlightTypeId = (int)FlightTypes.All, FlightRuleInclusionTypeId = (int)FlightRuleInclusionType.Included, RegDateTime = DateTime.UtcNow, ModUserId = 1,
            FlightSearchOutputRuleProviders = [new FlightSearchOutputRuleProvidersModel { ProviderId = 1 }],
            FlightSearchOutputRuleAirlines = [new FlightSearchOutputRuleAirlinesModel { AirlineId = 3 }]
        };
        var search = await WithRules(() => Flights.Search(_http), rule);

        Assert.Null(Total(search, "1"));
        Assert.NotNull(Total(search, "3"));
    }

    [Fact]
    public async Task A_client_exchange_rate_rule_prices_the_offers_at_its_rate()
    {
        var before = await Flights.Search(_http);
        var usd = await Usd();
        // The client rate is set 25 percent above USD's own rate.
        var rule = new CurrencyExchangeRateRulesModel { Title = "dearer USD", IsActive = true, IsApplyClients = true, ClientCurrencyId = usd.Id, ClientExchangeRate = usd.ExchangeRate * 1.25m, RegDateTime = DateTime.UtcNow, ModUserId = 1 };
        var after = await WithRules(() => Flights.Search(_http), rule);

        // Expects totals to be divided by the rule's factor. For example, 250 before should become
        // about 250 / 1.25 = 200, within 0.05. Provider 3 is checked because this rule names no
        // provider.
        Assert.InRange(Total(after, "3").Value, Total(before, "3").Value / 1.25m - 0.05m, Total(before, "3").Value / 1.25m + 0.05m);
    }

    [Fact]
    public async Task A_round_trip_abroad_is_labelled_international_and_stored_with_each_end_s_city_flag()
    {
        // Charter118 (provider 11) answers a round trip with one offer of two groups, labelled by the host.
        await Flights.UseOnly(factory, 11);
        // The return leg is nine days after the outbound day.
        var back = Flights.Day.AddDays(9);
        // Posted directly rather than through Flights.Search so the IsCity flag of each end can be
        // set. The deconstruction discards the first element and keeps the response body.
        var (_, abroad) = await ApiFactory.Post<FlightSearchResponseDTOModel>(_http, "/FlightSearch", new FlightSearchRequestDTOModel
        {
            Adult = 1,
            OriginDestinations = [new OriginDestinationDTOModel { Origin = "IKA", OriginIsCity = true, Destination = "IST", DestinationIsCity = false, DepartureDate = Flights.Day },
                new OriginDestinationDTOModel { Origin = "IST", OriginIsCity = false, Destination = "IKA", DestinationIsCity = true, DepartureDate = back }]
        });
        // A domestic round trip. Passing back makes Flights.Search add the reverse leg.
        var home = await Flights.Search(_http, "THR", "MHD", back: back);

        // Each response must include an offer with two flight groups, one per leg. Every offer
        // must be labelled International abroad and Domestic at home.
        Assert.Contains(abroad.FlightProposals, p => p.FlightGroups.Count == 2);
        Assert.All(abroad.FlightProposals, p => Assert.Equal(RouteType.International, p.RouteType));
        Assert.Contains(home.FlightProposals, p => p.FlightGroups.Count == 2);
        Assert.All(home.FlightProposals, p => Assert.Equal(RouteType.Domestic, p.RouteType));

        // The search is stored in the background.
        FlightSearchesModel stored = null;
        // Polls the Mongo store up to 50 times (about 5 seconds), because the search is stored in
        // the background. The delay sits in the loop's iterator, so it also runs once after the
        // read that succeeds.
        for (var i = 0; i < 50 && stored == null; i++, await Task.Delay(100))
        {
            using var scope = factory.Services.CreateScope();
            // Finds the stored search that lists the first returned offer's id among its proposal
            // references. A search whose references are null does not match.
            stored = (await scope.ServiceProvider.GetRequiredService<IMongoRepository<FlightSearchesModel>>().GetAllAsync())
                .FirstOrDefault(s => s.FlightSearchProposalReferences?.Contains(abroad.FlightProposals[0].Id) == true);
        }
        Assert.NotNull(stored);
        // Flags are stored per leg in request order. Leg 1 goes from a city to an airport code and
        // leg 2 the other way, which gives (true, false, false, true).
        Assert.Equal((true, false, false, true), (stored.OriginCode1IsCity, stored.DestinationCode1IsCity, stored.OriginCode2IsCity, stored.DestinationCode2IsCity));
    }
}
