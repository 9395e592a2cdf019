/*
 * Drives the panel's definition screens over HTTP as a signed-in admin: currencies, exchange-rate
 * rules, fare rules, search rules, search output rules, airports and location lookups. Each test
 * signs in through the factory and checks that the screen's page loads. It then posts JSON to the
 * screen's Add, Read, Find, Update and Delete actions and checks the JSON that comes back. The
 * three flight rule tests share RuleRoundTrip for that sequence. Rows are picked out by title or
 * code, because the server assigns the ids. All tests sit in the "panel" collection, so they share
 * one PanelFactory instance and whatever state its server keeps between tests.
 */
using System.Net;
using Newtonsoft.Json.Linq;
using static Panel.Tests.PanelFactory;

namespace Panel.Tests;

/// <summary>Jobs 12 to 17: currencies, exchange-rate rules, fare, search and search output rules, places.</summary>
[Collection("panel")]
public class DefinitionsTests(PanelFactory factory)
{
    /// <summary>
    /// Route prefix joined to each screen name, as in Url + "Currencies/Read". It is kept exactly
    /// as spelled, since every request in this class is built from it.
    /// </summary>
    private const string Url = "/VairableDefinitions/";

    /// <summary>
    /// Turns "origin&gt;destination" strings into route rows numbered from 1 in the order given.
    /// For example, Routes("City_1&gt;City_2") yields one row with Inx 1, OriginLocationId "City_1"
    /// and DestinationLocationId "City_2". A string without '&gt;' throws IndexOutOfRangeException
    /// at [1], and anything after a second '&gt;' is dropped.
    /// </summary>
    private static object[] Routes(params string[] pairs) =>
        pairs.Select((p, i) => new { Inx = i + 1, OriginLocationId = p.Split('>')[0], DestinationLocationId = p.Split('>')[1] }).ToArray<object>();

    /// <summary>A rule screen's add, list, find, update and delete, as DataBind drives them; returns the updated rule as found.</summary>
    private async Task<JToken> RuleRoundTrip(string screen, JObject rule, object filters, Action<JToken> change, string[] columns)
    {
        var admin = await factory.SignIn();
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync(Url + screen)).StatusCode);
        Ok(await Post(admin, Url + screen + "/Add", rule));
        // Add's response is not read for the id, so the id is found by matching Title in the grid.
        // "Id" is appended to the caller's columns so each row carries it. Single throws unless
        // exactly one filtered row has that title, so each rule's title must be unique.
        var id = (int)(await Grid(admin, Url + screen + "/Read", [.. columns, "Id"], filters)).Single(r => (string)r["Title"] == (string)rule["Title"])["Id"];
        var found = Ok(await Post(admin, Url + screen + "/Find", new { Id = id }));
        // The caller edits the found token in place, and that same token is posted to Update. The
        // update therefore carries every field Find returned plus the caller's edits.
        change(found);
        Ok(await Post(admin, Url + screen + "/Update", found));
        // Find runs again after Update, so the returned token shows what was stored rather than
        // what was sent. It is captured here, before Delete removes the rule.
        var updated = Ok(await Post(admin, Url + screen + "/Find", new { Id = id }));
        // Delete takes an array of id objects. The grid read that follows, with the same filters,
        // must no longer list the id.
        Ok(await Post(admin, Url + screen + "/Delete", new[] { new { Id = id } }));
        Assert.DoesNotContain(await Grid(admin, Url + screen + "/Read", ["Title", "Id"], filters), r => (int)r["Id"] == id);
        return updated;
    }

    [Fact] // job 12
    public async Task Currency_rate_update_is_stored_and_kept_in_history()
    {
        var admin = await factory.SignIn();
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync(Url + "Currencies")).StatusCode);
        // Takes the last row whose Id is not 1 and whose Code is not "TRY". Last throws if no row
        // qualifies.
        var row = (await Grid(admin, Url + "Currencies/Read", ["Code", "Name", "Symbol", "AppliedCurrencyValue", "RateModDateTime", "ModDateTime", "Id"])).Last(c => (int)c["Id"] != 1 && (string)c["Code"] != "TRY");
        var id = (int)row["Id"];
        var currency = Ok(await Post(admin, Url + "Currencies/Find", new { Id = id }));
        // The same token is sent twice: a CurrencyValue of "0" must be refused, then "12345" must
        // be accepted.
        currency["CurrencyValue"] = "0";
        Refused(await Post(admin, Url + "Currencies/Update", currency));
        currency["CurrencyValue"] = "12345";
        Ok(await Post(admin, Url + "Currencies/Update", currency));
        // Find returns the value as the formatted string "12,345", so the test compares text
        // rather than a number.
        Assert.Equal("12,345", (string)Ok(await Post(admin, Url + "Currencies/Find", new { Id = id }))["CurrencyValue"]);

        // The history page and its grid take the currency id in the path. The first history row
        // must carry the new value and the full name "Administrator".
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync(Url + $"CurrencyChangeHistories/Index/{id}")).StatusCode);
        var history = await Grid(admin, Url + $"CurrencyChangeHistories/Read/{id}", ["ModUserFullName", "ModDateTime", "OldAppliedCurrencyValue", "NewAppliedCurrencyValue", "Id"]);
        Assert.Contains("12,345", (string)history.First()["NewAppliedCurrencyValue"]);
        Assert.Equal("Administrator", (string)history.First()["ModUserFullName"]);
    }

    [Fact] // every list: the grid's search box and column sort
    public async Task Grid_search_and_sort()
    {
        var admin = await factory.SignIn();
        string[] columns = ["Code", "Name", "Id"];
        // Column 0 is Code, so "desc" must give exactly USD, IRR, EUR. Because the whole sequence
        // is compared, this also asserts that these are the only rows.
        Assert.Equal(["USD", "IRR", "EUR"], (await Grid(admin, Url + "Currencies/Read", columns, orderColumn: 0, orderDir: "desc")).Select(r => (string)r["Code"]));
        // Search "EU" limited to the Code column must match EUR alone.
        Assert.Equal(["EUR"], (await Grid(admin, Url + "Currencies/Read", columns, search: "EU", searchWith: "Code")).Select(r => (string)r["Code"]));
    }

    [Fact] // job 13
    public async Task Exchange_rate_rules_round_trip_with_change_history()
    {
        var admin = await factory.SignIn();
        // The same filter object goes with both grid reads, so the list is read the same way
        // before and after the delete.
        var filters = new { Title = "", ClientId = -1, ProviderId = -1, Status = -1 };
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync(Url + "CurrencyExchangeRateRules")).StatusCode);
        // A rule applying to both providers and clients at once must be refused. The accepted rule
        // applies to providers only, with one provider and an empty client list.
        Refused(await Post(admin, Url + "CurrencyExchangeRateRules/Add", new { Title = "both", IsActive = 1, IsApplyProviders = true, IsApplyClients = true }));
        Ok(await Post(admin, Url + "CurrencyExchangeRateRules/Add", new { Title = "Sepehr rate", IsActive = 1, IsApplyProviders = true, IsApplyClients = false, ProviderCurrencyId = 1, ProviderCurrencyValue = "35", Providers = new[] { new { ProviderId = 1 } }, Clients = new object[0] }));
        string[] columns = ["Title", "AppliedProviderCurrencyValue", "AppliedClientCurrencyValue", "IsActiveName", "ModDateTime", "Id"];
        var id = (int)(await Grid(admin, Url + "CurrencyExchangeRateRules/Read", columns, filters)).Single(r => (string)r["Title"] == "Sepehr rate")["Id"];

        var rule = Ok(await Post(admin, Url + "CurrencyExchangeRateRules/Find", new { Id = id }));
        // Find returns the rule's providers as objects holding ProviderId, and exactly one is
        // expected.
        Assert.Equal(1, (int)rule["Providers"].Single()["ProviderId"]);
        rule["Title"] = "Sepehr rate 2";
        rule["ProviderCurrencyValue"] = "36";
        Ok(await Post(admin, Url + "CurrencyExchangeRateRules/Update", rule));
        Assert.Equal("Sepehr rate 2", (string)Ok(await Post(admin, Url + "CurrencyExchangeRateRules/Find", new { Id = id }))["Title"]);

        // Updating the provider currency value must leave at least one history row for this rule
        // id.
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync(Url + $"CurrencyExchangeRateRuleChangeHistories/Index/{id}")).StatusCode);
        Assert.NotEmpty(await Grid(admin, Url + $"CurrencyExchangeRateRuleChangeHistories/Read/{id}", ["ModUserFullName", "ModDateTime", "OldAppliedProviderCurrencyValue", "NewAppliedProviderCurrencyValue", "Id"]));

        Ok(await Post(admin, Url + "CurrencyExchangeRateRules/Delete", new[] { new { Id = id } }));
        Assert.DoesNotContain(await Grid(admin, Url + "CurrencyExchangeRateRules/Read", columns, filters), r => (int)r["Id"] == id);
    }

    [Fact] // job 14
    public async Task Fare_rules_round_trip_and_percentage_limit()
    {
        // Built as a JObject so it can be deep-cloned and edited by field name.
        var rule = JObject.FromObject(new
        {
            Title = "Markup THR-MHD", IsActive = 1, IsReverseRouteIncluded = 0, FlightFareRuleTypeId = 1, FlightFareRuleCalculationMethodId = 1, FlightFareRuleCalculationTypeId = 1, Inx = 1,
            ClientIds = new[] { "1" }, ProviderIds = new[] { "1" }, AirlineIds = new string[0], CurrencyId = 1, AdultValue = 5, ChildValue = 3, InfantValue = 1,
            FlightFareRuleOriginDestinations = Routes("City_1>City_2")
        });
        var admin = await factory.SignIn();
        // DeepClone leaves rule untouched for the round trip. An AdultValue of 101 must be
        // refused, while the 5 in rule is accepted below.
        var tooHigh = (JObject)rule.DeepClone();
        tooHigh["AdultValue"] = 101;
        Refused(await Post(admin, Url + "FlightFareRules/Add", tooHigh));

        // The change sets four fields at once: AdultValue 5 to 6, IsActive 1 to 0, AirlineIds from
        // empty to "1", and FlightFareRuleTypeId 1 to 3.
        var updated = await RuleRoundTrip("FlightFareRules", rule, new { Title = "", ClientId = -1, ProviderId = -1, AirlineId = -1, Status = -1, FlightFareRuleTypeId = -1 },
            r => { r["AdultValue"] = 6; r["IsActive"] = 0; r["AirlineIds"] = new JArray("1"); r["FlightFareRuleTypeId"] = 3; },
            ["Title", "FlightFareRuleTypeName", "FlightFareRuleCalculationMethodName", "CurrencyName", "IsActiveName", "ModDateTime"]);
        // Compares all four changed fields in one tuple. AdultValue is read as decimal, so 6m is
        // compared.
        Assert.Equal((6m, 0, "1", 3), ((decimal)updated["AdultValue"], (int)updated["IsActive"], (string)updated["AirlineIds"].Single(), (int)updated["FlightFareRuleTypeId"]));
        // The City_1 origin comes back with OriginLocationText "THR, Tehran", the same text the
        // Locations lookup gives for City_1 in the airports test.
        Assert.Equal("THR, Tehran", (string)updated["FlightFareRuleOriginDestinations"].Single()["OriginLocationText"]);
    }

    [Fact] // job 15
    public async Task Search_rules_round_trip()
    {
        // The route mixes kinds, going from a city id to a country id.
        var updated = await RuleRoundTrip("FlightSearchRules", JObject.FromObject(new
        {
            Title = "No Turkey from Tehran", IsActive = 1, FlightRuleInclusionTypeId = 2, ClientIds = new[] { "1" }, ProviderIds = new[] { "3" },
            FlightSearchRuleOriginDestinations = Routes("City_1>Country_2")
        }), new { Title = "", ClientId = -1, ProviderId = -1, Status = -1, FlightRuleInclusionTypeId = -1 },
            r => { r["ProviderIds"] = new JArray("3", "4"); r["IsActive"] = 0; },
            ["Title", "FlightRuleInclusionTypeName", "IsActiveName", "IsAddedBySystemName", "ModDateTime"]);
        // Provider ids are sorted before comparing, so the order the server returns them in does
        // not matter.
        Assert.Equal(["3", "4"], updated["ProviderIds"].Values<string>().Order());
        Assert.Equal(0, (int)updated["IsActive"]);
    }

    [Fact] // job 16
    public async Task Search_output_rules_round_trip()
    {
        var updated = await RuleRoundTrip("FlightSearchOutputRules", JObject.FromObject(new
        {
            Title = "Hide Iran Air to Istanbul", IsActive = 1, IsReverseRouteIncluded = 1, FlightRuleInclusionTypeId = 2, FlightTypeId = 3,
            ClientIds = new[] { "1" }, ProviderIds = new[] { "1" }, AirlineIds = new[] { "1" }, FlightSearchOutputRuleOriginDestinations = Routes("City_1>City_3")
        }), new { Title = "", ClientId = -1, ProviderId = -1, AirlineId = -1, Status = -1, FlightTypeId = -1, FlightRuleInclusionTypeId = -1 },
            r => { r["FlightTypeId"] = 1; r["IsReverseRouteIncluded"] = 0; },
            ["Title", "FlightTypeName", "FlightRuleInclusionTypeName", "IsReverseRouteIncludedName", "IsActiveName", "ModDateTime"]);
        // The update flips FlightTypeId from 3 to 1 and IsReverseRouteIncluded from 1 to 0.
        Assert.Equal((1, 0), ((int)updated["FlightTypeId"], (int)updated["IsReverseRouteIncluded"]));
    }

    [Fact] // job 17
    public async Task Airports_and_location_lookups()
    {
        var admin = await factory.SignIn();
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync(Url + "Airports")).StatusCode);
        string[] columns = ["ID", "Code", "Name", "Country", "City", "IsActiveName"];
        // A Locations filter of "City_1" must return only airports whose City is "Tehran". Next,
        // the unfiltered list must be strictly longer.
        var tehran = await Grid(admin, Url + "Airports/Read", columns, new { Locations = new[] { "City_1" }, Status = -1 });
        Assert.NotEmpty(tehran);
        Assert.All(tehran, a => Assert.Equal("Tehran", (string)a["City"]));
        Assert.True((await Grid(admin, Url + "Airports/Read", columns, new { Status = -1 })).Count > tehran.Count);
        // text compares without case, as on SQL Server
        var istanbul = await Grid(admin, Url + "Airports/Read", columns, new { Status = -1 }, search: "IST", searchWith: "Code");
        Assert.Contains(istanbul, a => (string)a["Code"] == "IST");
        // DeepEquals compares the whole arrays, row order included, so "IST" and "ist" must give
        // identical results.
        Assert.True(JToken.DeepEquals(istanbul, await Grid(admin, Url + "Airports/Read", columns, new { Status = -1 }, search: "ist", searchWith: "Code")));

        // Local helper that captures admin and sends a GET with searchValue, pageSize 50 and page
        // 1. It returns the "results" array, whose items carry "id" and "text".
        async Task<JArray> Lookup(string action, string term) => (JArray)Ok(await Get(admin, $"{Url}Locations/{action}?searchValue={term}&pageSize=50&page=1"))["results"];
        Assert.Contains(await Lookup("Read", "Teh"), l => (string)l["id"] == "City_1" && (string)l["text"] == "THR, Tehran");
        var ist = await Lookup("Read", "IST");
        Assert.Contains(ist, l => (string)l["text"] == "IST, Istanbul");
        Assert.True(JToken.DeepEquals(ist, await Lookup("Read", "ist")));
        // Location ids are prefixed by kind (City_, Country_, Airport_). ReadWithoutAirport must
        // list no Airport_ ids.
        Assert.DoesNotContain(await Lookup("ReadWithoutAirport", "I"), l => ((string)l["id"]).StartsWith("Airport_"));
        // ReadIATACodesWithoutCountry must include airports such as Airport_IKA but no Country_
        // ids.
        var codes = await Lookup("ReadIATACodesWithoutCountry", "I");
        Assert.Contains(codes, l => (string)l["id"] == "Airport_IKA");
        Assert.DoesNotContain(codes, l => ((string)l["id"]).StartsWith("Country_"));
    }
}
