using System.Net;
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.BaseDTOModels;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.DTOs.Shared;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.UseCases.Api.Flights.System.FlightSearch.Queries;
using Domain.Models.Bookings;
using Domain.Models.Partners;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;

namespace Api.Tests;

[Collection("Api")]
public class FlightJobsTests(ApiFactory factory)
{
    /// <summary>
    /// Provider ids of the seeded data. System on a proposal carries the same id as text, which is
    /// why the asserts compare it with ToString(). Charter's id 2 is also the id that the upkeep
    /// test looks up with Find(2).
    /// </summary>
    private const int Sepehr = 1, Charter = 2, AirviaTech = 9;

    private async Task<T> InScope<T>(Func<IServiceProvider, Task<T>> action)
    {
        // The scope is disposed only after the awaited action has finished. Scoped services such
        // as repositories and the mediator therefore stay valid for the whole action, and each
        // call gets fresh instances.
        using var scope = factory.Services.CreateScope();
        return await action(scope.ServiceProvider);
    }

    /// <summary>
    /// Looks the request row up by reservation id in a new scope, so each call sees the status that
    /// the host saved most recently.
    /// </summary>
    private Task<RequestsModel> StoredRequest(string reservationId) =>
        InScope(sp => sp.GetRequiredService<IRepository<RequestsModel>>().SingleOrDefaultAsync(c => c.ReservationID == reservationId));

    /// <summary>Sets the demo client's credit and gives back the one it had.</summary>
    private Task<decimal> SetCredit(decimal amount) => InScope(async sp =>
    {
        var clients = sp.GetRequiredService<IRepository<ClientsModel>>();
        var client = await clients.Find(1);
        // The old credit is kept so the caller can put it back, as the Sepehr test does right
        // after its FM901 check.
        var before = client.CreditAmount;
        client.CreditAmount = amount;
        clients.Update(client);
        await clients.SaveChangesAsync();
        return before;
    });

    [Fact]
    public async Task Search_asks_every_supplier_of_the_client_and_stores_the_search()
    {
        await Flights.KeysRenewed(factory);
        var http = await factory.SignedInClient();
        var search = await Flights.Search(http);

        Assert.True(search.Successful, search.ErrorMessage);
        Assert.All(search.FlightProposals, p => Assert.True(p.Total > 0));
        // Reads the search back through the host's own mediator query, using the first proposal's
        // id. Both sides are sorted before comparing, so only the set of ids has to match, not
        // their order.
        var stored = await InScope(sp => sp.GetRequiredService<IMediator>().Send(new GetFlightSearchQuery { clientId = 1, flightProposalID = search.FlightProposals[0].Id }));
        Assert.Equal(search.FlightProposals.Select(p => p.Id).Order(), stored.FlightSearchProposalReferences.Order());
        // Counts only providers whose stored result count is above zero. The failure message
        // prints that count.
        Assert.True(stored.FlightSearchProvidersData.Count(p => p.ResultCount > 0) >= 8, "suppliers with offers: " + stored.FlightSearchProvidersData.Count(p => p.ResultCount > 0));

        // 2 adults and a child, back a week later: AirviaTech pairs the two days' legs, and Charter costs TK879 and TK878 as
        // stubs/Suppliers prices its schedule (a child pays 75% of the fare, every passenger the tax).
        var family = await Flights.Search(http, adults: 2, children: 1, back: Flights.Day.AddDays(7));
        // The AirviaTech check only needs at least one round-trip proposal from that system.
        Assert.Contains(family.FlightProposals, p => p.System == AirviaTech.ToString());
        // Reads schedule.json from the test output folder and keeps flights 879 and 878. Each leg
        // adds 2 × (fare + tax) for the adults and 0.75 × fare + tax for the child. For example,
        // fare 100 and tax 20 give 240 + 75 + 20 = 335 per leg. Assert.Single also requires
        // Charter to return exactly one proposal.
        var legs = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schedule.json")))["flights"].Where(f => (string)f["number"] is "879" or "878");
        Assert.Equal(legs.Sum(f => 2 * ((decimal)f["fare"] + (decimal)f["tax"]) + (decimal)f["fare"] * 0.75m + (decimal)f["tax"]), Assert.Single(family.FlightProposals, p => p.System == Charter.ToString()).Total);
    }

    [Fact]
    public async Task Reserve_issue_and_retrieve_through_Sepehr_debit_the_client()
    {
        await Flights.UseOnly(factory, Sepehr);
        try
        {
            var http = await factory.SignedInClient();
            // Takes the first proposal whose first flight number ends in 879. First throws if the
            // search returns none.
            var offer = (await Flights.Search(http)).FlightProposals.First(p => p.FlightGroups[0].FlightDetails[0].FlightNumber.EndsWith("879"));

            // A digit in the first name is refused with FM103, and the message names passenger 1.
            var badField = await Flights.Reserve(http, offer.Id, firstName: "J0hn");
            Assert.Equal("FM103", badField.ErrorCode);
            Assert.Equal("Invalid Passenger Parameter: The 'FirstName' of passenger 1 is invalid", badField.ErrorMessage);

            // With the credit set to 1, any real fare exceeds it, so the reservation must fail
            // with FM901.
            var credit = await SetCredit(1);
            var beyondCredit = await Flights.Reserve(http, offer.Id);
            // The credit is restored before the asserts run, so a failing assert cannot leave the
            // client at a credit of 1 for later tests.
            await SetCredit(credit);
            Assert.Equal("FM901", beyondCredit.ErrorCode);
            // The expected text formats 1m with the test's current culture, so it matches only if
            // the host formats the same way.
            Assert.Equal($"Insufficient Credit | Credit: {1m:#,##0.00} USD", beyondCredit.ErrorMessage);

            var reserve = await Flights.Reserve(http, offer.Id);
            Assert.True(reserve.Successful, reserve.ErrorCode + " " + reserve.ErrorMessage);
            Assert.Equal(offer.Total, reserve.TotalPrice);
            Assert.Equal((int)RequestStatusTypes.Reserved, (await StoredRequest(reserve.ReservationID)).RequestStatusTypeId);

            var ids = new RetrievePNRRequestDTOModel { ReservationID = reserve.ReservationID, FlightProposalID = offer.Id };
            // Retrieving before the booking is issued must answer 400 with FM150.
            var (early, error) = await ApiFactory.Post<ResponseErrorDTOModel>(http, "/RetrievePNR", ids);
            Assert.Equal(HttpStatusCode.BadRequest, early.StatusCode);
            Assert.Equal("FM150", error.ErrorCode);

            // The credit is read after reserving. The check on 551 then shows that the debit of
            // offer.Total happens at issue time, not at reserve time.
            var creditBefore = (await InScope(sp => sp.GetRequiredService<IRepository<ClientsModel>>().Find(1))).CreditAmount;
            var (_, issue) = await ApiFactory.Post<IssueTicketResponseDTOModel>(http, "/IssueTicket", new IssueTicketRequestDTOModel { ReservationID = reserve.ReservationID, FlightProposalID = offer.Id });
            Assert.True(issue.Successful, issue.ErrorCode + " " + issue.ErrorMessage);
            // Sepehr's issue answer carries no tickets: the booking waits as Issuing for the upkeep's retrieve.
            Assert.Equal((int)RequestStatusTypes.Issuing, (await StoredRequest(reserve.ReservationID)).RequestStatusTypeId);
            Assert.Equal(creditBefore - offer.Total, (await InScope(sp => sp.GetRequiredService<IRepository<ClientsModel>>().Find(1))).CreditAmount);

            var (_, retrieve) = await ApiFactory.Post<RetrievePNRResponseDTOModel>(http, "/RetrievePNR", new RetrievePNRRequestDTOModel { ReservationID = reserve.ReservationID, FlightProposalID = offer.Id });
            Assert.True(retrieve.Successful, retrieve.ErrorCode + " " + retrieve.ErrorMessage);
            Assert.Equal(issue.Reference, retrieve.Reference);
            // The family name is upper-cased before comparing, so the letter case the supplier
            // returns does not matter.
            Assert.Equal("SMITH", Assert.Single(retrieve.Tickets).PaxFamily.ToUpper());
        }
        finally
        {
            await Flights.UseOnly(factory);
        }
    }

    [Fact]
    public async Task UpdateClient_reloads_the_clients_with_a_fresh_stamp_only()
    {
        var http = factory.CreateClient();
        await InScope(async sp =>
        {
            var clients = sp.GetRequiredService<IRepository<ClientsModel>>();
            var client = await clients.Find(1);
            // Only the database row changes here. The client cache still holds the old timeout
            // until UpdateClient reloads it.
            client.Timeout = 45;
            clients.Update(client);
            await clients.SaveChangesAsync();
            // InScope needs a Task<T>, so the action returns a dummy 0.
            return 0;
        });
        try
        {
            // HashId is a Unix time stamp encrypted with the DES helper. A stamp one second in the
            // past must be refused with 401, and the cache must keep its old timeout.
            var stale = new HashIdentifierDTOModel { HashId = DateTime.UtcNow.AddSeconds(-1).ToUnixDateTime().ToString().EncriptWithDESAlgoritm(false) };
            Assert.Equal(HttpStatusCode.Unauthorized, (await ApiFactory.Post<object>(http, "/UpdateClient", stale)).Response.StatusCode);
            Assert.NotEqual(45, (await InScope(sp => sp.GetRequiredService<IClientsMemoryCache>().Find(1))).Timeout);

            // A stamp 60 seconds ahead is accepted, and the cache then shows the timeout of 45
            // taken from the database.
            var fresh = new HashIdentifierDTOModel { HashId = DateTime.UtcNow.AddSeconds(60).ToUnixDateTime().ToString().EncriptWithDESAlgoritm(false) };
            Assert.Equal(HttpStatusCode.OK, (await ApiFactory.Post<object>(http, "/UpdateClient", fresh)).Response.StatusCode);
            Assert.Equal(45, (await InScope(sp => sp.GetRequiredService<IClientsMemoryCache>().Find(1))).Timeout);
        }
        finally
        {
            await InScope(async sp =>
            {
                var clients = sp.GetRequiredService<IRepository<ClientsModel>>();
                var client = await clients.Find(1);
                // Writes 60 to the database and then refreshes the cache, so both hold the same
                // value for later tests whatever happened above.
                client.Timeout = 60;
                clients.Update(client);
                await clients.SaveChangesAsync();
                await sp.GetRequiredService<IClientsMemoryCache>().Update();
                return 0;
            });
        }
    }

    [Fact]
    public async Task Upkeep_renews_supplier_keys_expires_holds_and_rechecks_issuing_bookings()
    {
        // Charter (provider 2) signs in for its key, which the seed leaves empty; the host's own job fetches it.
        await Flights.KeysRenewed(factory);
        // The key is checked twice: in the providers table here, and on 608 in the client cache's
        // copy of the provider.
        Assert.False(string.IsNullOrEmpty((await InScope(sp => sp.GetRequiredService<IRepository<ProvidersModel>>().Find(2))).APIKey));
        Assert.False(string.IsNullOrEmpty((await InScope(sp => sp.GetRequiredService<IClientsMemoryCache>().Find(1))).ClientProviders.Single(c => c.ProviderId == 2).Provider.APIKey));

        await Flights.UseOnly(factory, Sepehr);
        try
        {
            var http = await factory.SignedInClient();
            var offers = (await Flights.Search(http)).FlightProposals;
            // Two holds on the same proposal. The first is made to expire; the second is issued
            // and left for the recheck.
            var expired = await Flights.Reserve(http, offers[0].Id);
            var queued = await Flights.Reserve(http, offers[0].Id);
            await ApiFactory.Post<object>(http, "/IssueTicket", new IssueTicketRequestDTOModel { ReservationID = queued.ReservationID, FlightProposalID = offers[0].Id });
            // Sepehr's issue leaves the second booking Issuing, which is the state the verify job
            // rechecks.
            Assert.Equal((int)RequestStatusTypes.Issuing, (await StoredRequest(queued.ReservationID)).RequestStatusTypeId);
            await InScope(async sp =>
            {
                var requests = sp.GetRequiredService<IRepository<RequestsModel>>();
                var hold = await requests.SingleOrDefaultAsync(c => c.ReservationID == expired.ReservationID);
                // The first hold's time limit is moved one minute into the past and saved before
                // the job runs, so the job finds it overdue.
                hold.TimeLimit = DateTime.UtcNow.AddMinutes(-1);
                requests.Update(hold);
                await requests.SaveChangesAsync();
                // The verify service is run directly in this scope instead of waiting for its
                // schedule. Both status checks below depend on this single run.
                await sp.GetRequiredService<IVerifyRequestsService>().Handle();
                return 0;
            });

            Assert.Equal((int)RequestStatusTypes.ReservationExpired, (await StoredRequest(expired.ReservationID)).RequestStatusTypeId);
            // After the job's recheck, the queued booking is Issued, and a retrieve returns
            // exactly one ticket that carries a number.
            Assert.Equal((int)RequestStatusTypes.Issued, (await StoredRequest(queued.ReservationID)).RequestStatusTypeId);
            var (_, retrieve) = await ApiFactory.Post<RetrievePNRResponseDTOModel>(http, "/RetrievePNR", new RetrievePNRRequestDTOModel { ReservationID = queued.ReservationID, FlightProposalID = offers[0].Id });
            Assert.False(string.IsNullOrEmpty(Assert.Single(retrieve.Tickets).TicketNumber));
        }
        finally
        {
            // UseOnly is called with no provider id whether the test passes or fails, as in the
            // Sepehr test.
            await Flights.UseOnly(factory);
        }
    }
}
