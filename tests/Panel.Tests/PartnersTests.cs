/*
 * Drives the Panel's partner pages end to end through signed-in HTTP clients from the shared
 * PanelFactory fixture, and checks each change through the grid and Find endpoints or, where the
 * saved row itself matters, through MainDBContext inside InScope. All tests in the "panel"
 * collection share one host, database and list of recorded web-service calls, so rows seeded or
 * changed by one test are visible to the others. Credit checks therefore compare against a balance
 * read at the test's start, not a fixed figure. Job 9 swaps OnWebServiceCall to read the database
 * at the moment the web service is called, then puts the default back.
 */
using System.Net;
using Application.Extentions.Shared;
using Domain.Models.Partners;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Persistence.ApplicationDbContexts;
using static Panel.Tests.PanelFactory;

namespace Panel.Tests;

/// <summary>Jobs 8 to 11 and 25: clients, client providers, credits, providers, the active-routes background service.</summary>
[Collection("panel")]
public class PartnersTests(PanelFactory factory)
{
    /// <summary>
    /// Every id filter is -1 and the title is empty, unlike job 25, which filters on provider 1,
    /// status 1 and a title fragment; job 11 passes this object as the Filters of the search-rule
    /// grid.
    /// </summary>
    private static readonly object AllRules = new { Title = "", ClientId = -1, ProviderId = -1, Status = -1, FlightRuleInclusionTypeId = -1 };

    /// <summary>
    /// Reads the first 100 client rows (Grid posts Length 100) and takes CreditAmount from the one
    /// row with this Id; Single throws if the client is missing from that page or appears twice.
    /// </summary>
    private static async Task<decimal> ClientCredit(HttpClient admin, int clientId) =>
        (decimal)(await Grid(admin, "/Partners/Clients/Read", ["ClientName", "CreditAmount", "Id"])).Single(c => (int)c["Id"] == clientId)["CreditAmount"];

    [Fact] // job 8
    public async Task Clients_add_read_find_update_password_delete()
    {
        // Each test signs in as the seeded admin, and the client keeps the auth cookie for the
        // calls that follow.
        var admin = await factory.SignIn();
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/Partners/Clients")).StatusCode);
        Ok(await Post(admin, "/Partners/Clients/Add", new
        {
            APIPassword = "apipass1", APIRePassword = "apipass1", UserPassword = "userpass1", UserRePassword = "userpass1",
            User = new { UserFullName = "Acme agent", UserName = "acmeagent", EMail = "agent@acme.com", LanguageId = 2, CalendarTypeId = 1, TimeZone = "UTC", IsActive = 1, UserGroupId = 4 },
            Client = new { ClientName = "Acme Travel", APIUsername = "acmeapi", CurrencyId = 1, IsActive = 1, Timeout = 30, CreditLimit = 0 }
        }));
        // The new client's Id is found by name in the grid, so Single also proves the name was
        // stored once.
        var id = (int)(await Grid(admin, "/Partners/Clients/Read", ["ClientName", "APIUsername", "CreditAmount", "CurrencyName", "IsActiveName", "Id"])).Single(c => (string)c["ClientName"] == "Acme Travel")["Id"];
        // Signing in with the user password proves the Add created a working user login and not
        // only the client; SignIn asserts a redirect to "/".
        await factory.SignIn("acmeagent", "userpass1");
        // another client's user may not take that login: the agent would then be one of two users with it
        Refused(await Post(admin, "/Partners/Clients/Add", new
        {
            APIPassword = "apipass1", APIRePassword = "apipass1", UserPassword = "userpass2", UserRePassword = "userpass2",
            User = new { UserFullName = "Other agent", UserName = "acmeagent", EMail = "agent@other.com", LanguageId = 2, CalendarTypeId = 1, TimeZone = "UTC", IsActive = 1, UserGroupId = 4 },
            Client = new { ClientName = "Other Travel", APIUsername = "otherapi", CurrencyId = 1, IsActive = 1, Timeout = 30, CreditLimit = 0 }
        }));
        // After the refused Add, the same credentials still sign in, so the refusal left the first
        // agent's login and password unchanged.
        await factory.SignIn("acmeagent", "userpass1");

        var client = Ok(await Post(admin, "/Partners/Clients/Find", new { Id = id }));
        Assert.Equal("acmeapi", (string)client["APIUsername"]);
        // The blank-name copy is a deep clone, so the refused update leaves client intact for the
        // real update below.
        var unnamed = client.DeepClone();
        unnamed["ClientName"] = "";
        var refused = await Post(admin, "/Partners/Clients/Update", unnamed);
        Refused(refused);
        // The message is compared exactly, trailing <br> included.
        Assert.Equal("Client is required<br>", (string)refused["Message"]);
        client["Timeout"] = 45;
        // CreditLimit and the expiry date go in as strings and Find returns them in the same form;
        // Timeout comes back as a number, compared as 45.0.
        client["CreditLimit"] = "100";
        client["CreditLimitExpirationDate"] = "2030/01/31";
        Ok(await Post(admin, "/Partners/Clients/Update", client));
        client = Ok(await Post(admin, "/Partners/Clients/Find", new { Id = id }));
        Assert.Equal((45.0, "100", "2030/01/31"), ((double)client["Timeout"], (string)client["CreditLimit"], (string)client["CreditLimitExpirationDate"]));

        // This changes the client's API password, so the check reads APIPasswordHash from the
        // database and compares it with HashMD5 of the new password.
        Ok(await Post(admin, "/Partners/Clients/ChangePassword", new { UserOrClientId = id, Username = "acmeapi", Password = "apipass2", RePassword = "apipass2" }));
        await factory.InScope(async sp => Assert.Equal("apipass2".HashMD5(), (await sp.GetRequiredService<MainDBContext>().Set<ClientsModel>().SingleAsync(c => c.Id == id)).APIPasswordHash));

        // Delete takes an array of ids, unlike the single-object deletes of the other partner
        // endpoints.
        Ok(await Post(admin, "/Partners/Clients/Delete", new[] { new { Id = id } }));
        Assert.DoesNotContain(await Grid(admin, "/Partners/Clients/Read", ["ClientName", "Id"]), c => (int)c["Id"] == id);
    }

    [Fact] // job 9
    public async Task Client_providers_toggle_delete_add_and_tell_the_web_service()
    {
        var admin = await factory.SignIn();
        // Clearing under the same lock the listener takes means only this test's calls are
        // counted.
        lock (factory.WebServiceCalls) factory.WebServiceCalls.Clear();
        // The link is read again each time because the delete and the re-add below replace its row
        // and Id; it returns null when no link to provider 11 exists.
        async Task<JToken> Link() => ((JArray)Ok(await Get(admin, "/Partners/ClientProviders/ReadByClient/1"))).SingleOrDefault(c => (int)c["ProviderId"] == 11);
        var link = await Link();
        // The seeded link starts with both flags true; the two toggles below turn both to false.
        Assert.True((bool)link["IsActive"] && (bool)link["IsAllowedToReserve"]);

        // the Api reloads the client parameters from the DB when told, so the new status must be saved by then
        factory.OnWebServiceCall = async () =>
        {
            var isActive = true;
            // This runs while the listener handles the call, so the appended text shows the
            // IsActive value saved at that moment.
            await factory.InScope(async sp => isActive = (await sp.GetRequiredService<MainDBContext>().Set<ClientProvidersModel>().SingleAsync(c => c.Id == (int)link["Id"])).IsActive);
            return $" IsActive {isActive}";
        };
        Ok(await Post(admin, "/Partners/ClientProviders/UpdateIsActive", new { Id = (int)link["Id"] }));
        // The default hook goes back before the next calls, so they record no database read.
        factory.OnWebServiceCall = () => Task.FromResult("");
        // Single shows the toggle made exactly one call, and " IsActive False" shows the row had
        // already changed when it was made.
        lock (factory.WebServiceCalls) Assert.EndsWith(" IsActive False", factory.WebServiceCalls.Single());
        Ok(await Post(admin, "/Partners/ClientProviders/UpdateAllowedToReserve", new { Id = (int)link["Id"] }));
        // Reading by provider rather than by client checks the same row from the other side.
        var byProvider = ((JArray)Ok(await Get(admin, "/Partners/ClientProviders/ReadByProvider/11"))).Single(c => (int)c["ClientId"] == 1);
        Assert.False((bool)byProvider["IsActive"] || (bool)byProvider["IsAllowedToReserve"]);

        Ok(await Post(admin, "/Partners/ClientProviders/Delete", new { Id = (int)link["Id"] }));
        Assert.Null(await Link());
        // The re-added link comes back active, so the Add does not copy the deleted row's false
        // flags.
        Ok(await Post(admin, "/Partners/ClientProviders/Add", new { ClientId = 1, ProviderId = 11 }));
        Assert.True((bool)(await Link())["IsActive"]);

        // the status change, the delete and the add each told the Api web service to reload the client parameters
        lock (factory.WebServiceCalls)
            Assert.Equal(3, factory.WebServiceCalls.Count(c => c.StartsWith("POST /UpdateClient ") && c.Contains("HashId")));
    }

    [Fact] // job 10
    public async Task Client_credits_add_update_delete_move_the_credit_and_transactions()
    {
        var admin = await factory.SignIn();
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/Partners/ClientCredits/Index/1")).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/Partners/ClientCreditTransactions")).StatusCode);
        // The balance is read first, so each later check is relative to it: after adding 1500 the
        // grid should show before + 1500.
        var before = await ClientCredit(admin, 1);

        // Add returns the new credit's Id as its Value; ChangeType 1 raises the balance by the
        // amount.
        var id = (int)Ok(await Post(admin, "/Partners/ClientCredits/Add", new { ClientId = 1, ChangeDate = Today, ChangeTime = "10:30", ChangeType = 1, Amount = "1500", Comment = "top up" }));
        Assert.Contains(await Grid(admin, "/Partners/ClientCredits/Read/1", ["ChangeDateTime", "ChangeTypeName", "Amount", "Comment", "IsAddedBySystemText", "Id"]), c => (int)c["Id"] == id && (decimal)c["Amount"] == 1500);
        Assert.Equal(before + 1500, await ClientCredit(admin, 1));

        var credit = Ok(await Post(admin, "/Partners/ClientCredits/Find", new { Id = id }));
        // "2,000" has a thousands separator, and Update replaces the amount rather than adding it
        // again: the balance moves from before + 1500 to before + 2000.
        credit["Amount"] = "2,000";
        Ok(await Post(admin, "/Partners/ClientCredits/Update", credit));
        Assert.Equal(before + 2000, await ClientCredit(admin, 1));
        // The transaction row for the update must keep its arithmetic, for example a PrevCredit of
        // 300 with an Amount of 2000 giving 2300 in RemaiedCredit.
        var transactions = await Grid(admin, "/Partners/ClientCreditTransactions/Read", ["ChangeDateTime", "CreditChangeTypeExpr", "PrevCredit", "Amount", "RemaiedCredit", "CurrencyType", "Id"], new { ClientId = 1, FromDate = Today, ToDate = Today });
        Assert.Contains(transactions, t => (decimal)t["Amount"] == 2000 && (decimal)t["RemaiedCredit"] == (decimal)t["PrevCredit"] + 2000);

        // Deleting the credit removes its whole amount, bringing the balance back to before.
        Ok(await Post(admin, "/Partners/ClientCredits/Delete", new { Id = id }));
        Assert.Equal(before, await ClientCredit(admin, 1));
    }

    [Fact] // job 11
    public async Task Providers_add_update_status_credits_delete_and_route_sync()
    {
        var admin = await factory.SignIn();
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/Partners/Providers")).StatusCode);
        // as the page's form posts it: its selects give strings, and the URL is the supplier stand-in's
        Ok(await Post(admin, "/Partners/Providers/Add", new { ProviderTypeId = "3", Name = "Extra Airtour", URL = "http://127.0.0.1/airtour", Username = "u", Password = "p", IsActive = 1, IsAllowedToReserve = 1, IsMultiCurrency = 0, CurrencyId = "1", HasActiveRouteSync = 0 }));
        // The same column list serves both the lookup after Add and the check after Delete.
        string[] columns = ["Name", "URL", "CreditAmount", "CurrencyName", "IsActiveName", "IsAllowedToReserveName", "IsSupportActiveRouteSync", "Id"];
        var id = (int)(await Grid(admin, "/Partners/Providers/Read", columns)).Single(p => (string)p["Name"] == "Extra Airtour")["Id"];

        var provider = Ok(await Post(admin, "/Partners/Providers/Find", new { Id = id }));
        // Find reports IsActive 0 after an Add sent with IsActive 1; the two toggles below flip
        // the flags to 1 and 0.
        Assert.Equal((0, 1), ((int)provider["IsActive"], (int)provider["IsAllowedToReserve"]));
        provider["Name"] = "Extra Airtour 2";
        Ok(await Post(admin, "/Partners/Providers/Update", provider));
        Ok(await Post(admin, "/Partners/Providers/ChangeActiveStatus", new { Id = id }));
        Ok(await Post(admin, "/Partners/Providers/ChangeAllowedToReserveStatus", new { Id = id }));
        provider = Ok(await Post(admin, "/Partners/Providers/Find", new { Id = id }));
        Assert.Equal(("Extra Airtour 2", 1, 0), ((string)provider["Name"], (int)provider["IsActive"], (int)provider["IsAllowedToReserve"]));
        Ok(await Post(admin, "/Partners/Providers/Delete", new[] { new { Id = id } }));
        Assert.DoesNotContain(await Grid(admin, "/Partners/Providers/Read", columns), p => (int)p["Id"] == id);

        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/Partners/ProviderCredits/Index/1")).StatusCode);
        // CreditAmount comes back as a formatted string, so NumberStyles.Number is used to accept
        // thousands separators.
        var credit = decimal.Parse((string)Ok(await Post(admin, "/Partners/Providers/Find", new { Id = 1 }))["CreditAmount"], System.Globalization.NumberStyles.Number);
        // Here Amount is a number, where client credits send a string; ChangeType 1 should raise
        // provider 1's credit by 5000.
        Ok(await Post(admin, "/Partners/ProviderCredits/Add", new { ProviderId = 1, ChangeDateTime = Today, ChangeType = 1, Amount = 5000, Comment = "deposit" }));
        Assert.Contains(await Grid(admin, "/Partners/ProviderCredits/Read/1", ["ChangeDateTime", "ChangeTypeName", "AmountExpr", "Comment", "Id"]), c => (string)c["Comment"] == "deposit");
        Assert.Equal(credit + 5000, decimal.Parse((string)Ok(await Post(admin, "/Partners/Providers/Find", new { Id = 1 }))["CreditAmount"], System.Globalization.NumberStyles.Number));

        // Charter's token comes with re-activating its client link; then its routes sync into a system search rule
        var charter = ((JArray)Ok(await Get(admin, "/Partners/ClientProviders/ReadByProvider/2"))).Single(c => (int)c["ClientId"] == 1);
        // Two toggles leave the link active as it was; the second one is the re-activation.
        Ok(await Post(admin, "/Partners/ClientProviders/UpdateIsActive", new { Id = (int)charter["Id"] }));
        Ok(await Post(admin, "/Partners/ClientProviders/UpdateIsActive", new { Id = (int)charter["Id"] }));
        // After the sync, provider 2's rule must exist with a title ending "-Include-Auto" and at
        // least one origin-destination pair.
        Ok(await Post(admin, "/Partners/Providers/UpdateActiveRouteSync", new { Id = 2 }));
        var rule = (await Grid(admin, "/VairableDefinitions/FlightSearchRules/Read", ["Title", "IsAddedBySystemName", "Id"], AllRules)).Single(r => ((string)r["Title"]).StartsWith("Charter") && ((string)r["Title"]).EndsWith("-Include-Auto"));
        Assert.NotEmpty((JArray)Ok(await Post(admin, "/VairableDefinitions/FlightSearchRules/Find", new { Id = (int)rule["Id"] }))["FlightSearchRuleOriginDestinations"]);
    }

    [Fact] // job 25
    public async Task Active_routes_service_reports_and_keeps_the_system_rule()
    {
        var admin = await factory.SignIn();
        JToken service = null;
        // The poll makes up to 60 attempts 500 ms apart, about 30 seconds, because the delay sits
        // in the loop's increment step; it stops at the first report with at least one successful
        // run.
        for (var i = 0; i < 60 && (service == null || (int)service["SuccessExecutionCount"] == 0); i++, await Task.Delay(500))
            service = ((JArray)(await Get(admin, "/GetBackgroundServiceStatus"))["Services"]).SingleOrDefault(s => (string)s["ServiceName"] == "UpdateProvidersActiveRoutesBackgroundService");
        // Printing the whole service entry on failure shows the counts and error flag that failed.
        Assert.True((bool)service["IsRunning"] && (int)service["ExecutionCount"] >= 1 && (int)service["SuccessExecutionCount"] >= 1 && !(bool)service["HasError"], service.ToString());

        // Sepehr's routes from the suppliers stand-in, in a rule the system made and a person cannot edit
        var rule = (await Grid(admin, "/VairableDefinitions/FlightSearchRules/Read", ["Title", "IsAddedBySystemName", "Id"], new { Title = "-Include-Auto", ClientId = -1, ProviderId = 1, Status = 1, FlightRuleInclusionTypeId = 1 })).Single(r => ((string)r["Title"]).StartsWith("Sepehr"));
        // Find returns the full rule, including provider ids and origin-destination pairs, which
        // the grid row lacks.
        var found = Ok(await Post(admin, "/VairableDefinitions/FlightSearchRules/Find", new { Id = (int)rule["Id"] }));
        // ProviderIds are compared as strings, so provider 1 appears as "1".
        Assert.Contains("1", found["ProviderIds"].Values<string>());
        Assert.Contains((JArray)found["FlightSearchRuleOriginDestinations"], r => (string)r["OriginLocationId"] != null && (string)r["DestinationLocationId"] != null);
        // Sending the rule back unchanged is still refused, because the system added it.
        Refused(await Post(admin, "/VairableDefinitions/FlightSearchRules/Update", found));
    }
}
