/*
 * Runs full booking flows against stubs/Suppliers, with only one supplier's client provider active
 * for each test. The theory searches IKA-IST, reserves one adult, issues, runs the ticket
 * verification job and retrieves the PNR for ten supplier types. Charter118 is not in that list
 * and gets a search-only test. The other facts check supplier-specific outcomes: a Turna payment
 * failure, a Paximum fare rise, Charter118 round-trip pricing and error logging, and Leopard's
 * per-leg baggage. Each test calls UseOnly(null) in finally to reactivate every client provider.
 */
using System.Net;
using Application.Contracts.Application.MemoryCache.Api;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.BaseDTOModels;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Flights.System.Retrieve.Request;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.Objects.Shared;
using Domain.Enums;
using Domain.Models.Bookings;
using Domain.Models.Partners;
using Domain.MongoModels.Logs;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Newtonsoft.Json.Linq;

namespace Api.Tests;

/// <summary>Search, reserve, issue and retrieve through one supplier's own client code against stubs/Suppliers.</summary>
[Collection("Api")]
public class SuppliersEndToEndTests(ApiFactory factory)
{
    [Theory]
    [InlineData(ProviderType.Airtour)]
    [InlineData(ProviderType.AirviaTech)]
    [InlineData(ProviderType.Asialuxe)]
    [InlineData(ProviderType.BiletInfo)]
    [InlineData(ProviderType.Charter)]
    [InlineData(ProviderType.Leopard)]
    [InlineData(ProviderType.Paximum)]
    [InlineData(ProviderType.Sepehr)]
    [InlineData(ProviderType.Travelist)]
    [InlineData(ProviderType.Turna)]
    public async Task Books_and_tickets_through_one_supplier(ProviderType supplier)
    {
        // This leaves only this supplier active, renews its key and reloads the client cache
        // before the first call.
        await UseOnly(supplier);
        try
        {
            var http = await factory.SignedInClient();
            var search = await Flights.Search(http);
            Assert.True(search.Successful, search.ErrorMessage);
            // Assert.Single fails if the supplier returns no offer, or more than one offer, whose
            // first flight number ends in 879.
            var offer = Assert.Single(search.FlightProposals, p => p.FlightGroups[0].FlightDetails[0].FlightNumber.EndsWith("879"));

            var reserve = await Flights.Reserve(http, offer.Id);
            Assert.True(reserve.Successful, reserve.ErrorCode + " " + reserve.ErrorMessage);

            // The same anonymous body, holding ReservationID and FlightProposalID, is posted to
            // both IssueTicket and RetrievePNR.
            var ids = new { reserve.ReservationID, FlightProposalID = offer.Id };
            var (_, issue) = await ApiFactory.Post<IssueTicketResponseDTOModel>(http, "/IssueTicket", ids);
            Assert.True(issue.Successful && !string.IsNullOrEmpty(issue.Reference), issue.ErrorCode + " " + issue.ErrorMessage);

            // Tickets that the issue did not return are fetched by the host's periodic job, run here at once.
            using (var scope = factory.Services.CreateScope())
                await scope.ServiceProvider.GetRequiredService<IVerifyRequestsService>().Handle();

            var (_, retrieve) = await ApiFactory.Post<RetrievePNRResponseDTOModel>(http, "/RetrievePNR", ids);
            Assert.True(retrieve.Successful, retrieve.ErrorCode + " " + retrieve.ErrorMessage);
            // Reserve books one adult, so exactly one ticket is expected.
            var ticket = Assert.Single(retrieve.Tickets);
            // The ticket's PNR must equal the reservation reference. The surname is upper-cased
            // because Reserve sends "Smith" and the supplier may return it in any case.
            Assert.Equal((retrieve.Reference, "SMITH"), (ticket.PNR, ticket.PaxFamily.ToUpper()));
            Assert.False(string.IsNullOrEmpty(ticket.TicketNumber));
        }
        finally
        {
            // Null reactivates every client provider and skips the key renewal.
            await UseOnly(null);
        }
    }

    [Fact]
    public async Task Turna_answers_a_payment_refused_for_an_unknown_basket_with_FM500()
    {
        await UseOnly(ProviderType.Turna);
        try
        {
            var http = await factory.SignedInClient();
            var offer = Assert.Single((await Flights.Search(http)).FlightProposals, p => p.FlightGroups[0].FlightDetails[0].FlightNumber.EndsWith("879"));
            var reserve = await Flights.Reserve(http, offer.Id);
            Assert.True(reserve.Successful, reserve.ErrorCode + " " + reserve.ErrorMessage);

            // Basket 0 is unknown to stubs/Suppliers: makebalancepayment answers its failure body (BasketId 0, Name "PaymentFailed"), with no Products.
            using (var scope = factory.Services.CreateScope())
            {
                // SingleOrDefaultAsync expects exactly one stored request for this reservation.
                // The test then overwrites that request's Reference with the unknown basket id.
                var requests = scope.ServiceProvider.GetRequiredService<IRepository<RequestsModel>>();
                var request = await requests.SingleOrDefaultAsync(r => r.ReservationID == reserve.ReservationID);
                request.Reference = "0";
                requests.Update(request);
                await requests.SaveChangesAsync();
            }

            var (_, issue) = await ApiFactory.Post<IssueTicketResponseDTOModel>(http, "/IssueTicket", new { reserve.ReservationID, FlightProposalID = offer.Id });
            // The supplier's failure name, PaymentFailed, is expected to reach the client as the
            // error message, with code FM500.
            Assert.Equal((false, "FM500", "PaymentFailed"), (issue.Successful, issue.ErrorCode, issue.ErrorMessage));
        }
        finally
        {
            await UseOnly(null);
        }
    }

    [Fact]
    public async Task Paximum_turns_down_a_reserve_whose_fare_rose_since_the_search()
    {
        await UseOnly(ProviderType.Paximum);
        try
        {
            var http = await factory.SignedInClient();
            // W5117 MHD-DXB climbs one fare step for every seat sold (stubs/Suppliers/schedule.json): once the first
            // reserve holds a seat, Paximum's begin transaction prices the same offer above its searched price.
            var offer = Assert.Single((await Flights.Search(http, "MHD", "DXB")).FlightProposals);
            // The first reserve takes a seat, which moves this flight's fare up one step in the
            // stub.
            var first = await Flights.Reserve(http, offer.Id);
            Assert.True(first.Successful, first.ErrorCode + " " + first.ErrorMessage);
            var changed = await Flights.Reserve(http, offer.Id);
            // The second reserve of the same offer must fail with FM206, and PriceChanged must be
            // false.
            Assert.Equal((false, "FM206", false), (changed.Successful, changed.ErrorCode, changed.PriceChanged));

            // Paximum answers a risen fare FM206 (fare no longer available), not FM205 with a new price, so there is nothing to confirm.
            var (response, error) = await ApiFactory.Post<ResponseErrorDTOModel>(http, "/ReservePriceChangeConfirm",
                new ReservePriceChangeConfirmRequestDTOModel { ReservationID = changed.ReservationID, FlightProposalID = offer.Id });
            // With no price change to confirm, the confirm call must answer HTTP 400 with FM150.
            Assert.Equal((HttpStatusCode.BadRequest, "FM150"), (response.StatusCode, error.ErrorCode));
        }
        finally
        {
            await UseOnly(null);
        }
    }

    [Fact]
    public async Task Charter118_answers_the_search_with_its_flights()
    {
        await UseOnly(ProviderType.Charter118);
        try
        {
            var http = await factory.SignedInClient();
            var search = await Flights.Search(http);
            Assert.True(search.Successful, search.ErrorMessage);
            var offer = Assert.Single(search.FlightProposals, p => p.FlightGroups[0].FlightDetails[0].FlightNumber.EndsWith("879"));
            // A positive Total shows that the supplier's fare was read, not left at zero.
            Assert.True(offer.Total > 0);

            // Back five days later: TK879 out and TK878 back in one offer, priced as stubs/Suppliers prices the two legs.
            var roundTrip = Assert.Single((await Flights.Search(http, back: Flights.Day.AddDays(5))).FlightProposals, p => p.FlightGroups.Count == 2);
            // The outbound group must come first (879), then the return (878).
            Assert.Equal(["879", "878"], roundTrip.FlightGroups.Select(g => g.FlightDetails[0].FlightNumber));
            // This reads the same schedule.json, from the test output folder, and keeps only
            // flights 879 and 878.
            var legs = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schedule.json")))["flights"].Where(f => (string)f["number"] is "879" or "878");
            // The expected total is fare plus tax of both legs. For example, legs of 100+20 and
            // 90+15 must give a Total of 225.
            Assert.Equal(legs.Sum(f => (decimal)f["fare"] + (decimal)f["tax"]), roundTrip.Total);

            // With a wrong key stored, stubs/Suppliers answers the search 401; the error log records it as the JSON call it is.
            using var scope = factory.Services.CreateScope();
            var providers = scope.ServiceProvider.GetRequiredService<IRepository<ProvidersModel>>();
            var provider = await providers.SingleOrDefaultAsync(p => p.ProviderTypeId == (int)ProviderType.Charter118);
            provider.APIKey = "wrong";
            providers.Update(provider);
            await providers.SaveChangesAsync();
            // The cache is reloaded so the host's next search uses the wrong key.
            await scope.ServiceProvider.GetRequiredService<IClientsMemoryCache>().Update();
            // The search result is ignored; this call exists only to produce a logged error.
            await Flights.Search(http);
            // UseOnly runs again so the key renewal and cache reload happen after the wrong key
            // was stored.
            await UseOnly(ProviderType.Charter118);
            var errorLogs = scope.ServiceProvider.GetRequiredService<IMongoRepository<ProviderSearchErrorLogModel>>();
            // The repository must be pointed at the configured flight error log collection before
            // Find can read it.
            errorLogs.SetManualCollection(scope.ServiceProvider.GetRequiredService<IOptions<AppConfig>>().Value.flightErrorLogCollectionName);
            // Distinct must leave exactly REST_JSON, so every logged error for this provider was
            // recorded as a JSON call.
            Assert.Equal([ApiType.REST_JSON], (await errorLogs.Find(l => l.message.ProviderId == provider.Id)).Select(l => l.message.ApiRequestLog.ApiType).Distinct());
        }
        finally
        {
            await UseOnly(null);
        }
    }

    [Fact]
    public async Task Leopard_gives_each_leg_of_a_round_trip_its_own_baggage()
    {
        await UseOnly(ProviderType.Leopard);
        try
        {
            var http = await factory.SignedInClient();
            var search = await Flights.Search(http, back: Flights.Day.AddDays(5));
            Assert.True(search.Successful, search.ErrorMessage);
            // The proposal must have two groups, and the return group's first flight must end in
            // 878.
            var roundTrip = Assert.Single(search.FlightProposals, p => p.FlightGroups.Count == 2 && p.FlightGroups[1].FlightDetails[0].FlightNumber.EndsWith("878"));

            // TK879 IKA-IST out, TK878 IST-IKA back: each flight's check-in allowance names that flight.
            var bags = roundTrip.FlightGroups.Select(g => Assert.Single(g.FlightDetails[0].Baggages)).ToList();
            // Each baggage entry's From and To must follow its own leg, IKA-IST out and IST-IKA
            // back.
            Assert.Equal([("IKA", "IST"), ("IST", "IKA")], bags.Select(b => (b.From, b.To)));
            // Each baggage entry's FlightNo must match the flight number of the leg it belongs to.
            Assert.Equal(roundTrip.FlightGroups.Select(g => g.FlightDetails[0].FlightNumber), bags.Select(b => b.FlightNo));
        }
        finally
        {
            await UseOnly(null);
        }
    }

    /// <summary>Leaves only the supplier's client provider active (all when null), renews its API key as the host's job does, and reloads the client cache.</summary>
    private async Task UseOnly(ProviderType? supplier)
    {
        using var scope = factory.Services.CreateScope();
        // All providers are loaded once so that each client provider's ProviderId can be mapped to
        // its provider type.
        var providers = await scope.ServiceProvider.GetRequiredService<IRepository<ProvidersModel>>().GetAllAsync();
        var clientProviders = scope.ServiceProvider.GetRequiredService<IRepository<ClientProvidersModel>>();
        foreach (var clientProvider in await clientProviders.GetAllAsync())
        {
            // Single throws if a client provider's ProviderId matches no loaded provider.
            clientProvider.IsActive = supplier == null || providers.Single(p => p.Id == clientProvider.ProviderId).ProviderTypeId == (int)supplier;
            clientProviders.Update(clientProvider);
        }
        await clientProviders.SaveChangesAsync();
        if (supplier != null)
            await scope.ServiceProvider.GetRequiredService<IUpdateProvidersApiKeyService>().ExecuteAsync([supplier.Value]);
        // The client cache is reloaded last, after the saves and any key renewal, so the host sees
        // the final state.
        await scope.ServiceProvider.GetRequiredService<IClientsMemoryCache>().Update();
    }
}
