// Stands in for the Sepehr web service: Availability SearchByRouteAndDate and GetActiveRoutes, Booking Lock and Book, RetrieveBooking GetStatus.
using Newtonsoft.Json.Linq;

namespace Suppliers;

public static class Sepehr
{
    const string Sup = "sepehr";
    static IResult Error(string type, string message, int status = 200) => Http.Json(new { ErrorMessage = message, ExceptionType = type }, status);
    static bool Login(JToken r, string user = "UserName", string pass = "Password") => Store.ValidLogin(Sup, r.S(user), r.S(pass));
    static string FareName(Leg l) => "ECO" + l.Id;
    static Leg LegOf(JToken seg) => seg == null || seg.Type == JTokenType.Null ? null : Leg.ById(new string((seg.S("FareName") ?? "").Where(char.IsDigit).ToArray()));
    static object Fare(Leg l, string t) => new { BaseFare = l.Fare(t), Tax = l.Tax(t), Payable = l.Fare(t) + l.Tax(t) };
    static object Bag(Leg l, string t) => new { CheckedBaggageQuantity = 1, CheckedBaggageTotalWeight = t == "INF" ? 10 : l.S.Bag, HandBaggageQuantity = 1, HandBaggageTotalWeight = t == "INF" ? 0 : 7 };

    static object Segment(Leg l) => new
    {
        FlightNumber = l.S.Number, DepartureDateTime = l.Dep.ToString("yyyy-MM-ddTHH:mm:ss"), ArrivalDateTime = l.Arr.ToString("yyyy-MM-ddTHH:mm:ss"),
        Origin = new { Code = l.From, Terminal = "1" }, Destination = new { Code = l.To, Terminal = "1" }, Aircraft = l.S.Aircraft, Duration = l.Minutes, Airline = l.Airline,
        Stop1 = (object)null, Stop2 = (object)null,
        FlightClass = new
        {
            CabinType = l.Cabin, BookingCode = l.Class, FareName = FareName(l), AvailableSeat = l.Free,
            AdultFare = Fare(l, "ADT"), ChildFare = Fare(l, "CHD"), InfantFare = Fare(l, "INF"), AdultFreeBaggage = Bag(l, "ADT"), ChildFreeBaggage = Bag(l, "CHD"), InfantFreeBaggage = Bag(l, "INF")
        }
    };

    static IEnumerable<Pax> List(JToken list, string type) => list?.Select(p => new Pax
    {
        Type = type, First = p.S("FirstName"), Last = p.S("LastName"), Gender = p.S("Title")?.ToUpper() is "MRS" or "MS" or "MISS" ? "Female" : "Male", Birth = p.S("BirthDate"),
        NationalCode = p.S("IranianNationalId"), Passport = p.S("Passport.Number") ?? p.S("IranianNationalId"), Nationality = p.S("Passport.NationalityCountryCode")
    }) ?? Enumerable.Empty<Pax>();

    public static void Map(RouteGroupBuilder g)
    {
        g.Any("/Availability/V16/SearchByRouteAndDate", async c =>
        {
            var r = await Http.Body(c);
            if (!Login(r)) return Error("AuthenticationException", "Invalid user name or password", 401);
            // Seats are counted per one passenger here; the lock checks the real count.
            var offers = Store.Search(Sup, r["OriginDestinationOptionList"].Select(o => (o.S("OriginIataCode"), o.S("DestinationIataCode"), Store.Date(o.S("FlightDate")).Date)), 1, 0, 0);
            return Http.Json(new { ItineraryList = offers.Select(o => new { FlightSegmentList = o.Legs.Select(Segment) }) });
        });

        g.Any("/Availability/V17/GetActiveRoutes", async c =>
        {
            var r = await Http.Body(c);
            if (!Login(r)) return Error("AuthenticationException", "Invalid user name or password", 401);
            return Http.Json(new { ActiveRouteList = Store.Schedule.Select(s => (s.From, s.To)).Distinct().Select(x => new { OriginIataCode = x.From, DestinationIataCode = x.To }) });
        });

        g.Any("/Booking/V11/Lock", async c =>
        {
            var r = await Http.Body(c);
            if (!Store.ValidBearer(Sup, c) || !Login(r)) return Error("AuthenticationException", "Invalid credentials", 401);
            var legs = new[] { LegOf(r["DepartureSegment"]), LegOf(r["ReturningSegment"]) }.Where(l => l != null).ToList();
            if (legs.Count == 0) return Error("FlightNotFoundException", "Flight not found");
            int adt = r.I("AdultCount"), chd = r.I("ChildCount"), inf = r.I("InfantCount");
            var offer = Store.OfferFor(Sup, legs, adt, chd, inf);
            var total = decimal.TryParse(r.S("TotalPayable"), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var t) ? t : 0;
            if (total != offer.Total) return Error("PriceChangedException", $"Total payable is {offer.Total}");
            var placeholders = new[] { ("ADT", adt), ("CHD", chd), ("INF", inf) }.SelectMany(x => Enumerable.Range(0, x.Item2).Select(_ => new Pax { Type = x.Item1 })).ToList();
            var b = Store.Hold(Sup, offer, placeholders);
            if (b == null) return Error("NoSeatException", "No seats available");
            long? ret = null;
            if (legs.Count > 1) { ret = Store.Next(); Store.Alias(Sup, ret.ToString(), b); }
            return Http.Json(new { DepartureSegmentLockId = (long)b.No, ReturningSegmentLockId = ret, ExpiryInMinute = 15, ErrorMessage = (string)null, ExceptionType = (string)null });
        });

        g.Any("/Booking/V11/Book", async c =>
        {
            var r = await Http.Body(c);
            if (!Store.ValidBearer(Sup, c) || !Login(r)) return Error("AuthenticationException", "Invalid credentials", 401);
            var b = Store.Booking(Sup, r.S("DepartureSegment.LockId"));
            if (b == null || b.Ticketed) return Error("LockNotFoundException", "Lock not found or already booked");
            var pax = List(r["AdultPassengerList"], "ADT").Concat(List(r["ChildPassengerList"], "CHD")).Concat(List(r["InfantPassengerList"], "INF")).ToList();
            if (new[] { "ADT", "CHD", "INF" }.Any(x => pax.Count(p => p.Type == x) != b.Pax.Count(p => p.Type == x))) return Error("PassengerCountException", "Passengers do not match the lock");
            b.Pax = pax; b.Email = r.S("Email"); b.Phone = r.S("MobileNumber");
            if (!string.IsNullOrEmpty(r.S("YourLocalInventoryPnr"))) Store.Alias(Sup, r.S("YourLocalInventoryPnr"), b);
            return Store.Issue(b) ? Http.Json(new { LocalPnr = b.Pnr, ErrorMessage = (string)null, ExceptionType = (string)null }) : Error("BookException", "Booking failed");
        });

        g.Any("/RetrieveBooking/V2/GetStatus", async c =>
        {
            var r = await Http.Body(c);
            if (!Login(r, "Credential.Username", "Credential.Password")) return Error("AuthenticationException", "Invalid credentials", 401);
            var b = Store.Booking(Sup, r.S("YourLocalInventoryPnr"));
            if (b == null) return Error("BookingNotFoundException", "Booking not found");
            return Http.Json(new
            {
                StatusId = b.Ticketed ? 1 : b.Status == "Cancelled" ? 3 : 2, LocalPnr = b.Pnr, ErrorMessage = (string)null, ExceptionType = (string)null,
                PassengerList = b.Pax.Select(p => new { AgeType = p.Type, FirstName = p.First, LastName = p.Last, Passport = new { Number = p.Passport }, SegmentList = b.Offer.Legs.Select(l => new { OriginalPnr = b.Pnr, OriginalTicketNumber = p.Ticket }) })
            });
        });
    }
}
