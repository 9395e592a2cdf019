// Stands in for the Charter web service: FlightAuthentication, FlightSearch, FlightBook, TicketIssue, FlightOrderRetrieve, GetActiveRoutes.
using Newtonsoft.Json.Linq;

namespace Suppliers;

public static class Charter
{
    const string Sup = "charter";
    static readonly string[] Types = { "Adult", "Child", "Infant" };
    static string T(string t) => t == "ADT" ? "Adult" : t == "CHD" ? "Child" : "Infant";

    static IResult Reply(object result, int code = 0, string detail = "Success", int status = 200) => Http.Json(new
    {
        RequestId = Guid.NewGuid(), Success = code == 0, ResponseTimestamp = DateTime.Now, ExecutionTime = 5, Result = result,
        Messages = new[] { new { Type = code == 0 ? "Info" : "Error", Code = code, Name = code == 0 ? "OK" : "Error", Detail = detail, IsShowInEndpointResponse = true } }
    }, status);

    static object Loc(string code) => new { AirportCode = code };
    static object Airline(Leg l) => new { Code = l.Airline, Name = l.Airline };
    // The summary prices every passenger; a breakdown's PriceInfo prices one passenger of its type, as the search mapping reads it.
    static object Price(Offer o, string t = null) => t == null
        ? new { BaseFare = o.BaseTotal, Tax = o.TaxTotal, FinalAmount = o.Total, Currency = o.Currency }
        : new { BaseFare = o.Fare(t), Tax = o.Tax(t), FinalAmount = o.Price(t), Currency = o.Currency };

    static Dictionary<string, object> Itinerary(Leg l, Offer part, int i, bool search)
    {
        var offer = new Dictionary<string, object>
        {
            ["OfferKey"] = part.Id, ["FareBasis"] = l.Class + l.S.Number, ["CabinClass"] = l.Cabin, ["BookingClass"] = l.Class, ["AvailableSeats"] = l.Free, ["Currency"] = part.Currency,
            ["PriceSummary"] = Price(part),
            ["PriceBreakdowns"] = part.Types.Select(t => new { PassengerType = T(t), PassengerCount = part.Count(t), PriceInfo = Price(part, t) }),
            ["BaggageAllowances"] = part.Types.Select(t => new { PassengerType = T(t), BaggageType = "Checked", PieceCount = 1, MaxWeightPerPiece = (double)(t == "INF" ? 10 : l.S.Bag), WeightUnit = "KG" })
        };
        var it = new Dictionary<string, object>
        {
            ["ItineraryKey"] = Guid.NewGuid(), ["SequenceNo"] = i + 1, ["Direction"] = i == 0 ? "Outbound" : "Inbound", ["Supplier"] = "Charter",
            ["Origin"] = Loc(l.From), ["Destination"] = Loc(l.To), ["ValidatingAirline"] = Airline(l), ["DepartureDateTime"] = l.Dep, ["ArrivalDateTime"] = l.Arr,
            ["NumberOfStops"] = 0, ["TotalDuration"] = l.Minutes, ["TotalLayoverDuration"] = 0, ["FlightStatus"] = "Scheduled", ["Note"] = null,
            ["Segments"] = new[] { new { SegmentKey = l.Id.ToString(), SegmentOrder = 1, Origin = Loc(l.From), Destination = Loc(l.To), MarketingAirline = Airline(l), OperatingAirline = Airline(l), FlightNumber = l.S.Number, Aircraft = l.S.Aircraft, DepartureDateTime = l.Dep, ArrivalDateTime = l.Arr, Duration = l.Minutes, LayoverDuration = 0 } }
        };
        if (search) it["Offers"] = new[] { offer }; else it["Offer"] = offer;
        return it;
    }

    static Offer Part(Offer o, Leg l) => Store.Keep(new Offer { Supplier = Sup, Legs = new() { l }, Adt = o.Adt, Chd = o.Chd, Inf = o.Inf });

    static object Order(Booking b) => new
    {
        OrderKey = b.Key, Reference = b.Pnr, PNR = b.Ticketed ? b.Pnr : null, Status = b.Status, IsPendingIssuance = false, PendingIssuanceTimeLimit = (DateTime?)null,
        CreatedAt = b.Created, TicketTimeLimit = b.TimeLimit, FinalAmount = b.Offer.Total, Currency = b.Offer.Currency
    };

    static async Task<JObject> Authorized(HttpContext c) => Store.ValidBearer(Sup, c) ? await Http.Body(c) : null;

    public static void Map(RouteGroupBuilder g)
    {
        g.Any("/FlightAuthentication", async c =>
        {
            var r = await Http.Body(c);
            return Store.ValidLogin(Sup, r.S("Username"), r.S("Password"))
                ? Reply(new { SellerName = r.S("AgencyCode") ?? "Agency", AccessToken = Store.NewToken(Sup), ExpiresAt = DateTime.Now.AddHours(12) })
                : Reply(null, 401, "Invalid credentials", 401);
        });

        g.Any("/FlightSearch", async c =>
        {
            var r = await Authorized(c);
            if (r == null) return Reply(null, 401, "Unauthorized", 401);
            string from = r.S("OriginDestination.Origin.Code"), to = r.S("OriginDestination.Destination.Code");
            var dirs = new List<(string, string, DateTime)> { (from, to, Store.Date(r.S("JourneyDates.DepartureDate")).Date) };
            if (!string.IsNullOrEmpty(r.S("JourneyDates.ReturnDate"))) dirs.Add((to, from, Store.Date(r.S("JourneyDates.ReturnDate")).Date));
            var offers = Store.Search(Sup, dirs, r.I("PassengerCount.Adult"), r.I("PassengerCount.Child"), r.I("PassengerCount.Infant"));
            if (offers.Count == 0) return Reply(new { SearchContext = new { SearchKey = Guid.NewGuid(), TripsCount = 0, ExpiresAt = DateTime.Now.AddMinutes(20) }, Trips = new object[0] }, 1019, "No flights found");
            return Reply(new
            {
                SearchContext = new { SearchKey = Guid.NewGuid(), TripsCount = offers.Count, ExpiresAt = DateTime.Now.AddMinutes(20) },
                Trips = offers.Select(o => new
                {
                    TripKey = o.Id, TripType = dirs.Count == 1 ? "OneWay" : "RoundTrip", Route = string.Join("-", o.Legs.Select(l => l.From).Append(o.Legs.Last().To)), Currency = o.Currency,
                    Itineraries = o.Legs.Select((l, i) => Itinerary(l, Part(o, l), i, true))
                })
            });
        });

        g.Any("/FlightBook", async c =>
        {
            var r = await Authorized(c);
            if (r == null) return Reply(null, 401, "Unauthorized", 401);
            var o = Store.Offer(Sup, r.S("TripKey"));
            if (o == null) return Reply(null, 404, "Trip not found");
            var pax = r["Passengers"]?.Select(p => new Pax { First = p.S("FirstName"), Last = p.S("LastName"), Gender = p.S("Gender"), Birth = p.S("DateOfBirth"), Type = Store.PaxType(p.S("PassengerType")), Nationality = p.S("Nationality"), NationalCode = p.S("NationalID"), Passport = p.S("PassportInfo.Number") }).ToList();
            var b = Store.Hold(Sup, o, pax);
            if (b == null) return Reply(null, 410, "No seats available");
            b.Email = r.S("ContactInfo.Email"); b.Phone = r.S("ContactInfo.PhoneNumber");
            return Reply(new { Order = Order(b) });
        });

        g.Any("/TicketIssue", async c =>
        {
            var r = await Authorized(c);
            if (r == null) return Reply(null, 401, "Unauthorized", 401);
            var b = Store.Booking(Sup, r.S("OrderKey"));
            return Store.Issue(b) ? Reply(new { Order = Order(b) }) : Reply(null, 404, "Order not found or cancelled");
        });

        g.Any("/FlightOrderRetrieve", async c =>
        {
            var r = await Authorized(c);
            if (r == null) return Reply(null, 401, "Unauthorized", 401);
            var b = Store.Booking(Sup, r.S("OrderKey"));
            if (b == null) return Reply(null, 404, "Order not found");
            return Reply(new
            {
                Order = Order(b),
                Trip = new { TripKey = b.Offer.Id, TripType = b.Offer.Legs.Count == 1 ? "OneWay" : "RoundTrip", Route = b.Offer.Legs[0].From + "-" + b.Offer.Legs[0].To, Currency = b.Offer.Currency, Itineraries = b.Offer.Legs.Select((l, i) => Itinerary(l, b.Offer, i, false)) },
                Passengers = b.Pax.Select(p => new
                {
                    PassengerType = T(p.Type), FirstName = p.First, LastName = p.Last, Gender = p.Gender, DateOfBirth = p.Birth, Nationality = p.Nationality, NationalID = p.NationalCode,
                    PassportInfo = new { Number = p.Passport, IssueCountry = p.Nationality },
                    Ticket = new { PNR = b.Pnr, TicketNumber = p.Ticket, Status = b.Ticketed ? "Issued" : b.Status, Coupons = new object[0] }
                })
            });
        });

        g.Any("/GetActiveRoutes", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Reply(null, 401, "Unauthorized", 401);
            return Reply(new { ActiveRoutes = Store.Schedule.Select(s => (s.From, s.To)).Distinct().Select(x => new { Origin = Loc(x.From), Destination = Loc(x.To) }) });
        });
    }
}
