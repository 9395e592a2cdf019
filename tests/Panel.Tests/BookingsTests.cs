/*
 * Drives the panel's booking pages over HTTP as a signed-in admin. Temporary requests are filled
 * in part by part, turned into bookings, then found, edited, exported, refunded and deleted, while
 * the client's credit is read from the clients grid to check each charge and refund.
 * FillTempRequest and AddRequest build the data. SetRequest changes a booking's creation method
 * and status directly in the database, and the statistics test stores searches through the
 * mediator. Each test uses its own issue reference and finds its booking by that reference in
 * today's request grid, because every test shares the same factory and database.
 */
using System.Net;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using Domain.MongoModels.Bookings;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json.Linq;
using Persistence.ApplicationDbContexts;
using static Panel.Tests.PanelFactory;

namespace Panel.Tests;

/// <summary>Jobs 18 to 24: bookings and their details, temporary and uncompleted requests, statistics, flight search, system pages.</summary>
[Collection("panel")]
public class BookingsTests(PanelFactory factory)
{
    private const string Url = "/Bookings/";
    /// <summary>
    /// The column names asked of the Requests grid; rows are read by these names.
    /// </summary>
    private static readonly string[] RequestColumns = ["RequestId", "RequestDateTime", "ClientName", "ProviderName", "Route", "TripType", "PassengerCount", "Reference", "FinalAmount", "FinalAmountCurrency", "RequestStatusTypeName", "Id"];
    /// <summary>
    /// Today's requests with no client, provider or status restriction, TripType -1 and a null ID.
    /// The same filter is used for the grid reads and the export.
    /// </summary>
    private static object TodayRequests => new { TripType = -1, FromDate = Today, ToDate = Today, ClientIds = new int[0], ProviderIds = new int[0], RequestStatusTypeIds = new int[0], ID = (int?)null };

    /// <summary>
    /// Client 1's credit, read before and after an operation so the tests can measure what it
    /// charged or refunded.
    /// </summary>
    private static async Task<decimal> ClientCredit(HttpClient admin) =>
        (decimal)(await Grid(admin, "/Partners/Clients/Read", ["CreditAmount", "Id"])).Single(c => (int)c["Id"] == 1)["CreditAmount"];

    /// <summary>A temporary request filled in as the TempRequests page saves each part (trip type 2: a bundled round trip, two legs
    /// and one price group; each leg has one stop); returns its encrypted id and number.</summary>
    private static async Task<(string Hash, int Id)> FillTempRequest(HttpClient admin, string issueReference, int tripType = 1)
    {
        // Create returns the encrypted id. Read turns it into the numeric id that every later
        // update needs. The updates then follow the order in which the page saves each part.
        var hash = (string)Ok(await Post(admin, Url + "TempRequests/Create", new { ClientId = 1, ProviderId = 1, ProviderCurrencyId = 1, AdultCount = 1, TripTypeId = tripType, InboundStopCount = 0 }));
        var id = (int)Ok(await Post(admin, Url + "TempRequests/Read", new { Id = hash }))["Id"];
        // The flight date is 30 days ahead, formatted as yyyy/MM/dd with the invariant culture so
        // the text does not depend on the machine's culture.
        var flightDate = DateTime.UtcNow.AddDays(30).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
        Ok(await Post(admin, Url + "TempRequests/UpdateGeneralInformation", new { TempRequestId = id, EMail = "pax@example.com", MobNo = "09121234567", Description = "by phone", MarketingAirline = "IR", IsCharter = 0, IssueReference = issueReference, ReserveReference = "RES" + issueReference }));
        // Trip type 1 keeps only the outbound leg; any other trip type keeps both legs.
        var legs = new[] { ("IKA", "MHD", "IR123"), ("MHD", "IKA", "IR124") }.Take(tripType == 1 ? 1 : 2);
        Ok(await Post(admin, Url + "TempRequests/UpdateItineraryInfo", legs.Select(l => new
        {
            TempRequestId = id, OriginCode = l.Item1, DestinationCode = l.Item2, AirlineCode = "IR", CabinClass = "Y", StopCount = 1, TripDuration = 90,
            ItineraryInfoDetails = new[] { new { OriginCode = l.Item1, DestinationCode = l.Item2, AirlineCode = "IR", FlightNumber = l.Item3, FlightClass = "Y", DepartureDate = flightDate, DepartureTime = "10:00", ArrivalDate = flightDate, ArrivalTime = "11:30", Aircraft = "A320", FlightDuration = 90, CheckedBaggage = new { Adult_BaggagePiece = 1, Adult_BaggageWeight = 20 }, HandBaggage = new { Adult_BaggagePiece = 1, Adult_BaggageWeight = 7 } } }
        })));
        // One adult passenger, with one ticket coupon per leg in the legs sequence.
        Ok(await Post(admin, Url + "TempRequests/UpdatePassengersInformation", new[] { new
        {
            TempRequestId = id, AgeType = 1, Gender = "M", FirstName = "ALI", LastName = "TEST", DateOfBirth = "1990/01/01", PlaceOfBirth = "IR", DocumentTypeId = 2,
            DocumentNumber = "P1234567", PlaceOfIssue = "IR", PassportExpiryDate = "2035/01/01", PassengerTicketCoupons = legs.Select(_ => new { PNR = "ABC123", TicketNumber = "0961234567890" })
        } }));
        // Fare 100 plus tax 20 gives a ticket fare of 120 against a total amount of 130. The
        // summary is expected to report 120 as the total price and 130 - 120 = 10 as the
        // adjustment.
        var price = JObject.FromObject(new
        {
            TempRequestId = id, TotalAmount = "130", ClientCurrencyValue = "1", ProviderCurrencyValue = "1", Summary = new { },
            FlightGroups = new[] { new { AdultPersonFare = new { PassengerCount = 1, BaseFare = "100", Tax = "20", TicketFare = "120" }, ChildPersonFare = new { }, InfantPersonFare = new { } } }
        });
        // The summary is computed and checked first; then UpdatePriceDetails saves the same
        // payload.
        var summary = Ok(await Post(admin, Url + "TempRequests/CalcualtePriceDetailsSummary", price))["Summary"];
        Assert.Equal(("120", "10"), ((string)summary["TotalPrice"], (string)summary["AdjustementAmount"]));
        Ok(await Post(admin, Url + "TempRequests/UpdatePriceDetails", price));
        return (hash, id);
    }

    /// <summary>A booking added by hand from a filled temporary request; returns the request id.</summary>
    private static async Task<int> AddRequest(HttpClient admin, string issueReference, int tripType = 1)
    {
        // Turns the temporary request into a booking through its hash, then finds the new row by
        // its issue reference, which is unique per test.
        Ok(await Post(admin, Url + "Requests/AddOrUpdate", new { Id = (await FillTempRequest(admin, issueReference, tripType)).Hash }));
        return (int)(await Grid(admin, Url + "Requests/Read", RequestColumns, TodayRequests)).Single(r => (string)r["Reference"] == issueReference)["RequestId"];
    }

    /// <summary>
    /// Sets the creation method and status with interpolated SQL. EF Core sends the interpolated
    /// values as parameters.
    /// </summary>
    private Task SetRequest(int id, int creationMethod, int status) => factory.InScope(sp =>
        sp.GetRequiredService<MainDBContext>().Database.ExecuteSqlInterpolatedAsync($"UPDATE \"Requests\" SET \"RequestCreationMethodTypeId\" = {creationMethod}, \"RequestStatusTypeId\" = {status} WHERE \"Id\" = {id}"));

    [Fact] // jobs 18 and 20: a booking (bundled round trip) added by hand, edited, exported and deleted; the client pays for it
    public async Task Manual_request_add_find_edit_export_delete()
    {
        var admin = await factory.SignIn();
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync(Url + "Requests")).StatusCode);
        var credit = await ClientCredit(admin);
        // Trip type 2 gives two legs and one price group.
        var id = await AddRequest(admin, "ISSMAN1", tripType: 2);
        // Adding the booking charges the client the total amount of 130.
        Assert.Equal(credit - 130, await ClientCredit(admin));
        var request = Ok(await Post(admin, Url + "Requests/Find", new { Id = id }));
        // The route joins the legs with " | ". Status is 5 after a manual add, and the inbound
        // stop count of 1 comes from the second leg, which has one stop.
        Assert.Equal(("IKA-MHD | MHD-IKA", 5, "ALI", 1), ((string)request["RouteString"], (int)request["RequestStatusTypeId"], (string)request["PassengerInformation"][0]["FirstName"], (int)request["InboundStopCount"]));

        // RequestForUpdate returns the hash URL-escaped. It is unescaped for JSON bodies and
        // escaped again for the query string.
        var editHash = Uri.UnescapeDataString((string)Ok(await Post(admin, Url + "Requests/RequestForUpdate", new { Id = id })));
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync(Url + "TempRequests/Index?Id=" + Uri.EscapeDataString(editHash))).StatusCode);
        var edit = Ok(await Post(admin, Url + "TempRequests/Read", new { Id = editHash }));
        var general = edit["GeneralInformation"];
        general["Description"] = "changed by phone";
        Ok(await Post(admin, Url + "TempRequests/UpdateGeneralInformation", general));
        // Saving the edited temporary request writes the change back to the existing booking id.
        Ok(await Post(admin, Url + "Requests/AddOrUpdate", new { Id = editHash }));
        Assert.Equal("changed by phone", (string)Ok(await Post(admin, Url + "Requests/Find", new { Id = id }))["GeneralInformation"]["Description"]);

        var export = await admin.PostAsync(Url + "Requests/ExportData", new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(TodayRequests), System.Text.Encoding.UTF8, "application/json"));
        Assert.Equal("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", export.Content.Headers.ContentType!.MediaType);
        // An xlsx file is a zip archive, so its first two bytes are the letters PK.
        Assert.Equal("PK", System.Text.Encoding.ASCII.GetString(await export.Content.ReadAsByteArrayAsync(), 0, 2));

        Ok(await Post(admin, Url + "Requests/Delete", new { Id = id }));
        Assert.DoesNotContain(await Grid(admin, Url + "Requests/Read", RequestColumns, TodayRequests), r => (int)r["RequestId"] == id);
        // Deleting the booking returns the full 130 to the client.
        Assert.Equal(credit, await ClientCredit(admin));
    }

    [Fact] // job 18: requests the web service made
    public async Task Systematic_request_find_update_and_add_again_by_hand()
    {
        var admin = await factory.SignIn();
        var id = await AddRequest(admin, "ISSSYS1");
        // Refused while the booking is a manual one. After SetRequest gives it creation method 1
        // and status 5, the booking can be found.
        Refused(await Post(admin, Url + "Requests/FindSystematicRequest", new { Id = id }));
        await SetRequest(id, 1, 5);
        var request = Ok(await Post(admin, Url + "Requests/FindSystematicRequest", new { Id = id }));
        request["EMail"] = "new@example.com";
        request["Passengers"][0]["FirstName"] = "REZA";
        Ok(await Post(admin, Url + "Requests/UpdateSystematicRequest", request));
        request = Ok(await Post(admin, Url + "Requests/FindSystematicRequest", new { Id = id }));
        Assert.Equal(("new@example.com", "REZA"), ((string)request["EMail"], (string)request["Passengers"][0]["FirstName"]));

        // only a failed one is added again by hand
        Refused(await Post(admin, Url + "Requests/RequestForSystematicAdd", new { Id = id }));
        // With status 6, RequestForSystematicAdd accepts the booking and returns a temporary
        // request copied from it, including the passenger name changed above.
        await SetRequest(id, 1, 6);
        var hash = Uri.UnescapeDataString((string)Ok(await Post(admin, Url + "Requests/RequestForSystematicAdd", new { Id = id })));
        Assert.Equal("REZA", (string)Ok(await Post(admin, Url + "TempRequests/Read", new { Id = hash }))["PassengerInformation"][0]["FirstName"]);
        // issued by hand: a new manual booking; the failed one stays
        Ok(await Post(admin, Url + "Requests/AddOrUpdate", new { Id = hash }));
        // The new manual booking and the original share the issue reference, so two rows match it.
        Assert.Equal(2, (await Grid(admin, Url + "Requests/Read", RequestColumns, TodayRequests)).Count(r => (string)r["Reference"] == "ISSSYS1"));
        request = Ok(await Post(admin, Url + "Requests/Find", new { Id = id }));
        Assert.Equal((6, 0), ((int)request["RequestStatusTypeId"], (int)request["InboundStopCount"])); // one way: no inbound leg
    }

    [Fact] // job 19
    public async Task Passengers_financials_extra_services_and_refunds()
    {
        var admin = await factory.SignIn();
        var id = await AddRequest(admin, "ISSDET1");
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync(Url + "RequestPassengers")).StatusCode);
        Assert.Contains(await Grid(admin, Url + "RequestPassengers/Read", ["RequestId", "RequestDateTime", "FlightDateTime", "ClientName", "Route", "PassengerCount", "Reference", "RequestStatusTypeName"],
            new { TripType = -1, CharterType = -1, RequestDateFrom = Today, RequestDateTo = Today }), r => (int)r["RequestId"] == id && (string)r["Route"] == "IKA-MHD");
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync(Url + "RequestFinancials")).StatusCode);
        // TotalPrice in the financial grid is 120, the ticket fare, not the total amount of 130.
        Assert.Contains(await Grid(admin, Url + "RequestFinancials/Read", ["RequestId", "RequestDateTime", "Route", "PassengerCount", "TotalPrice", "Reference", "IsFinancialClearedExpr"],
            new { ClientId = 1, RequestFinancialStatusType = -1, FromDate = Today, ToDate = Today, Reference = "ISSDET1" }), r => (int)r["RequestId"] == id && (decimal)r["TotalPrice"] == 120);

        var credit = await ClientCredit(admin);
        var extra = Ok(await Post(admin, Url + "RequestExtraServices/Find", new { Id = id }));
        extra["ExtraServicesAmount"] = "15";
        extra["Comment"] = "extra seat";
        extra["CreditDecreaseTransactionComment"] = "extra seat fee";
        Ok(await Post(admin, Url + "RequestExtraServices/Update", extra));
        Assert.Equal("15", (string)Ok(await Post(admin, Url + "RequestExtraServices/Find", new { Id = id }))["ExtraServicesAmount"]);
        // The extra service amount of 15 is charged to the client.
        Assert.Equal(credit - 15, await ClientCredit(admin));

        var refund = Ok(await Post(admin, Url + "RequestRefunds/Find", new { Id = id }));
        refund["PenaltyAmount"] = "20";
        refund["RefundableAmount"] = "125";
        refund["Comment"] = "passenger cancelled";
        refund["CreditIncreaseTransactionComment"] = "refund of the ticket";
        refund["RefundStatusTypeId"] = 8;
        refund["RequestPassengerCoupons"][0]["IsSelected"] = true;
        Ok(await Post(admin, Url + "RequestRefunds/Add", refund));
        Assert.Equal(8, (int)Ok(await Post(admin, Url + "RequestRefunds/Find", new { Id = id }))["RequestStatusTypeId"]);
        // Worked through from credit c: the extra service leaves c - 15, and the refund adds the
        // refundable 125, giving c + 110. The penalty is not taken off separately.
        Assert.Equal(credit - 15 + 125, await ClientCredit(admin));
        refund["PenaltyAmount"] = "30";
        refund["RefundableAmount"] = "115";
        Ok(await Post(admin, Url + "RequestRefunds/Update", refund));
        // An update replaces the earlier refund rather than adding to it: c - 15 + 115 = c + 100.
        Assert.Equal(credit - 15 + 115, await ClientCredit(admin));
        Ok(await Post(admin, Url + "RequestRefunds/Delete", new { Id = id }));
        // Deleting the refund sets the status back to 5 and takes the refundable amount back from
        // the client's credit.
        Assert.Equal(5, (int)Ok(await Post(admin, Url + "RequestRefunds/Find", new { Id = id }))["RequestStatusTypeId"]);
        Assert.Equal(credit - 15, await ClientCredit(admin));
    }

    [Fact] // jobs 20 and 21
    public async Task Temp_request_listed_as_uncompleted_until_deleted()
    {
        var admin = await factory.SignIn();
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync(Url + "UnCompletedRequests")).StatusCode);
        var (hash, id) = await FillTempRequest(admin, "ISSTMP1");
        string[] columns = ["RequestDateTime", "ActionType", "ClientName", "ProviderName", "Route", "TripType", "PassengerCount", "TotalPrice", "TotalPriceCurrency", "RequestStatusTypeName", "HashId", "Id"];
        // The temporary request stays listed as uncompleted, under both its numeric id and its
        // hash, until it is deleted.
        Assert.Contains(await Grid(admin, Url + "UnCompletedRequests/Read", columns), r => (int)r["Id"] == id && (string)r["HashId"] == hash);
        var stored = Ok(await Post(admin, Url + "TempRequests/Read", new { Id = hash }));
        Assert.Equal(("ISSTMP1", "IR123", "130"), ((string)stored["GeneralInformation"]["IssueReference"], (string)stored["ItineraryInfo"][0]["ItineraryInfoDetails"][0]["FlightNumber"], (string)stored["PriceDetails"]["TotalAmount"]));

        // Delete takes an array of ids.
        Ok(await Post(admin, Url + "TempRequests/Delete", new[] { new { Id = id } }));
        Assert.DoesNotContain(await Grid(admin, Url + "UnCompletedRequests/Read", columns), r => (int)r["Id"] == id);
    }

    [Fact] // job 22
    public async Task Statistics_over_stored_searches_and_bookings()
    {
        var admin = await factory.SignIn();
        // stored as the Api's search stores them; the handler's write finishes in the background
        await factory.InScope(async sp =>
        {
            // Stores three searches for client 1 and provider 1 on the route IKA-MHD, each with a
            // result count of 4, so they should count as successes.
            foreach (var _ in Enumerable.Range(0, 3))
                await sp.GetRequiredService<IMediator>().Send(new CreateFlightSearchHistoriesCommand { FlightSearch = new FlightSearchesModel
                    { ClientId = 1, OriginCode1 = "IKA", DestinationCode1 = "MHD", RegDateTime = DateTime.UtcNow, FlightSearchProvidersData = [new() { ProviderId = 1, ResultCount = 4 }] } });
        });
        var id = await AddRequest(admin, "ISSSTA1");

        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync(Url + "SearchStatistics")).StatusCode);
        JArray searches;
        // Polls up to 20 times, 250 ms apart, until the background writes show at least 3
        // successes. The check uses 3 or more because other tests in the shared database can add
        // to the count. After the last try it stops and lets the assertion fail.
        for (var tries = 1; ; tries++)
        {
            searches = await Grid(admin, Url + "SearchStatistics/Read", ["ClientName", "ProviderName", "TotalSearchCount", "SuccessCount", "TimeoutCount", "ErrorCount"],
                new { FromDate = Today, ToDate = Today, FromTime = "", ToTime = "", ClientIds = new[] { 1 }, ProviderIds = new[] { 1 } });
            if (tries == 20 || searches.Any(r => (int)r["SuccessCount"] >= 3)) break;
            await Task.Delay(250);
        }
        Assert.Contains(searches, r => (string)r["ClientName"] == "Demo Client" && (int)r["SuccessCount"] >= 3);

        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync(Url + "SearchAndReservationStatistics")).StatusCode);
        var both = await Grid(admin, Url + "SearchAndReservationStatistics/Read", ["ClientName", "ProviderName", "Route", "TotalSearchCount", "SearchSuccessCount", "IssueSuccessCount"],
            new { FromDate = Today, ToDate = Today, FromTime = "", ToTime = "", ClientIds = new[] { 1 }, ProviderIds = new[] { 1 } });
        // The booking added above counts as an issue on the same route.
        Assert.Contains(both, r => (string)r["Route"] == "IKA-MHD" && (int)r["IssueSuccessCount"] >= 1);
    }

    [Fact] // jobs 23 and 24
    public async Task Flight_search_and_system_pages()
    {
        var admin = await factory.SignIn();
        var search = await admin.GetAsync("/Flights/FlightSearch");
        Assert.Equal(HttpStatusCode.OK, search.StatusCode);
        Assert.Contains("with: selectedFlight", await search.Content.ReadAsStringAsync());
        var script = await admin.GetAsync("/js/Resources.js");
        Assert.Equal("application/javascript", script.Content.Headers.ContentType!.MediaType);
        Assert.Contains("var Texts", await script.Content.ReadAsStringAsync());
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/Editor")).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/FileManager")).StatusCode);
        var document = await admin.GetAsync("/Document");
        Assert.Equal("application/pdf", document.Content.Headers.ContentType!.MediaType);
        // Calls the status endpoint twice and checks that the length of the service list equals
        // the reported total.
        Assert.Equal(((JArray)(await Get(admin, "/GetBackgroundServiceStatus"))["Services"]).Count, (int)(await Get(admin, "/GetBackgroundServiceStatus"))["TotalServices"]);
    }

    [Fact] // job 18: a leg with a connection arrives when its last flight lands
    public async Task Manual_request_with_a_connection_stores_the_final_arrival()
    {
        var admin = await factory.SignIn();
        // Filled as a one-way trip; the itinerary is then replaced by one leg of two segments that
        // connect through THR.
        var (hash, tempId) = await FillTempRequest(admin, "ISSCON1");
        var flightDate = DateTime.UtcNow.AddDays(30).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
        object Segment(string origin, string destination, string number, string departure, string arrival) => new { OriginCode = origin, DestinationCode = destination, AirlineCode = "IR", FlightNumber = number, FlightClass = "Y", DepartureDate = flightDate, DepartureTime = departure, ArrivalDate = flightDate, ArrivalTime = arrival, Aircraft = "A320", FlightDuration = 60, CheckedBaggage = new { Adult_BaggagePiece = 1, Adult_BaggageWeight = 20 }, HandBaggage = new { Adult_BaggagePiece = 1, Adult_BaggageWeight = 7 } };
        Ok(await Post(admin, Url + "TempRequests/UpdateItineraryInfo", new[] { new
        {
            TempRequestId = tempId, OriginCode = "IKA", DestinationCode = "MHD", AirlineCode = "IR", CabinClass = "Y", StopCount = 1, TripDuration = 240,
            ItineraryInfoDetails = new[] { Segment("IKA", "THR", "IR125", "10:00", "11:00"), Segment("THR", "MHD", "IR126", "12:30", "14:00") }
        } }));
        Ok(await Post(admin, Url + "Requests/AddOrUpdate", new { Id = hash }));
        var id = (int)(await Grid(admin, Url + "Requests/Read", RequestColumns, TodayRequests)).Single(r => (string)r["Reference"] == "ISSCON1")["RequestId"];
        await factory.InScope(async sp =>
        {
            var group = await sp.GetRequiredService<MainDBContext>().Set<Domain.Models.Bookings.RequestFlightProposalGroupsModel>().SingleAsync(g => g.RequestFlightProposal.RequestId == id);
            // The group's arrival must be the last segment's 14:00, not the first segment's 11:00.
            Assert.Equal(flightDate + " 14:00", group.ArrivalDateTime!.Value.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture));
        });
    }
}
