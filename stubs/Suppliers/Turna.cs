// Stands in for the Turna web service: flight/booking search, allocate, reserve, makebalancepayment, checkout, getBasket.
using Newtonsoft.Json.Linq;

namespace Suppliers;

public static class Turna
{
    const string Sup = "turna";
    static readonly string[] Order = { "ADT", "CHD", "INF" };
    static int Type(string t) => t == "INF" ? 2 : t == "CHD" ? 1 : 0;
    static IResult Fail(string type, string message, int status = 200) => Http.Json(new { BasketId = 0, Type = type, Message = message, Name = type, ShowDetails = false }, status);
    static object Price(decimal b, decimal t) => new { BaseFare = b, Tax = t, TotalFare = b + t };
    static object Paxes(Offer o) => o.Types.Select(t => new { Type = Type(t), Count = o.Count(t), BaseFare = o.Fare(t), Tax = o.Tax(t), ServiceCharge = 0m, TotalFare = o.Price(t), LoyaltyPoints = 0m });
    static string LegId(int i, Offer part) => $"{i + 1}-{part.Id}";

    static object Segment(Leg l) => new
    {
        FlightNo = l.FlightNo, MarketingAirline = l.Airline, OperatingAirline = l.Airline, Origin = l.From, Destination = l.To, DepartureDate = l.Dep, ArrivalDate = l.Arr,
        BookingClass = l.Class, IsPromo = false, AvailableSeats = l.Free,
        Details = new
        {
            Class = l.Class, CabinClass = l.Cabin, Duration = l.Duration, EquipmentType = l.S.Aircraft, IsMealServed = true, FareBasis = l.Class + l.S.Number, FareType = "Standard",
            Aircraft = new { Name = l.S.Aircraft, BodyType = "Narrow" },
            BaggageAllowance = Order.Select(t => new { PaxType = t, Unit = "KG", UnitNew = "KG", Amount = t == "INF" ? 10 : l.S.Bag, AmountNew = t == "INF" ? 10 : l.S.Bag, PieceCount = 1 })
        }
    };

    // One product per leg; ticket ids run in passenger order (adults, children, infants).
    static IEnumerable<object> Products(Booking b) => b.Offer.Legs.Select((l, k) =>
    {
        var part = new Offer { Legs = new() { l }, Adt = b.Offer.Adt, Chd = b.Offer.Chd, Inf = b.Offer.Inf };
        var pax = b.Pax.OrderBy(p => Array.IndexOf(Order, p.Type)).ToList();
        return new
        {
            Id = (k + 1) * 1000 + b.No % 1000, GroupId = k + 1, BookingCode = b.Status == "Allocated" ? null : b.Pnr, IsTurkishDomestic = false, IsReservable = true, IsRefundable = false, IsBookable = true,
            HasPriceChanged = false, HasDepartureTimeChanged = false, Legs = new[] { new { Segments = new[] { Segment(l) } } },
            Tickets = pax.Select((p, j) => new { Id = (k + 1) * 100 + j, PaxType = Type(p.Type), PassengerId = j + 1, TicketStatus = b.Ticketed ? "Ticketed" : "Reserved", TicketNumber = p.Ticket, PriceSummary = Price(l.Fare(p.Type), l.Tax(p.Type)) }),
            PriceSummary = Price(part.BaseTotal, part.TaxTotal)
        };
    });

    static object Basket(Booking b) => new
    {
        BasketId = b.No, StatusCode = 200, Successful = true, IsPriceChanged = false, IsReservationCanceled = b.Status == "Cancelled", CustomerCurrency = b.Offer.Currency, ChargeCurrency = b.Offer.Currency,
        TotalPaymentAmountBeforeBooking = b.Offer.Total, TotalPaymentAmountAfterBooking = b.Offer.Total, RemainingPaymentChargeAmount = b.Ticketed ? 0 : b.Offer.Total, BasketState = b.Ticketed ? 3 : 1,
        RouteLegs = b.Offer.Legs.Select((l, i) => new { Id = (long)l.Id, GroupId = i + 1, SequenceNo = i + 1, OriginAirport = l.From, DestinationAirport = l.To, RouteLegStatus = b.Status, RouteType = i == 0 ? "Departure" : "Return", SearchTripType = b.Offer.Legs.Count == 1 ? "OW" : "RT" }),
        Products = Products(b),
        Passengers = b.Pax.OrderBy(p => Array.IndexOf(Order, p.Type)).Select((p, j) => new { Id = j + 1, Type = Type(p.Type), FirstName = p.First, LastName = p.Last, PassportNo = p.Passport, Nationality = p.Nationality, Gender = p.Gender == "Female" ? 1 : 0 })
    };

    static bool Session(HttpContext c) => Store.ValidToken(Sup, c.Request.Headers["Turna-Session-Token"].ToString());

    static Booking BasketOf(JObject r) => Store.Booking(Sup, r.S("BasketId"));

    public static void Map(RouteGroupBuilder g)
    {
        g.Any("/flight/booking/search", async c =>
        {
            var r = await Http.Body(c);
            if (!Store.ValidToken(Sup, r.S("LoginForm.ApiKey"))) return Fail("Unauthorized", "Invalid api key", 401);
            int n(string t) => r["SearchForm"]?["Paxes"]?.FirstOrDefault(p => p.S("Type") == t)?.I("Count") ?? 0;
            var legs = r["SearchForm"]["Legs"].ToList();
            var offers = Store.Search(Sup, legs.Select(l => (l.S("Origin"), l.S("Destination"), Store.Date(l.S("DepartureDay")).Date)), n("ADT"), n("CHD"), n("INF"));
            c.Response.Headers["Turna-Session-Id"] = Guid.NewGuid().ToString("N");
            c.Response.Headers["Turna-Session-Token"] = Store.NewToken(Sup);
            return Http.Json(new
            {
                SearchResponseUrl = "",
                CombinableLegsList = offers.Select(o => new
                {
                    Id = o.Id, ReferenceId = o.Id, Currency = o.Currency, TripType = o.Legs.Count == 1 ? "OW" : "RT", Paxes = Paxes(o), PriceSummary = Price(o.BaseTotal, o.TaxTotal),
                    LegOptionsList = o.Legs.Select((l, i) =>
                    {
                        var part = Store.Keep(new Offer { Supplier = Sup, Legs = new() { l }, Adt = o.Adt, Chd = o.Chd, Inf = o.Inf });
                        return new
                        {
                            Legs = new[]
                            {
                                new
                                {
                                    Id = LegId(i, part), ReferenceId = LegId(i, part), TripType = o.Legs.Count == 1 ? "OW" : "RT", Origin = l.From, Destination = l.To, IsSmartLeg = false, Currency = o.Currency,
                                    Duration = l.Duration, DepartureDate = l.Dep, ArrivalDate = l.Arr, ProviderId = 1, IsPackageExist = false, IsCharter = false, Paxes = Paxes(part),
                                    PriceSummary = Price(part.BaseTotal, part.TaxTotal), Segments = new[] { Segment(l) }
                                }
                            }
                        };
                    })
                })
            });
        });

        g.Any("/flight/booking/allocate", async c =>
        {
            if (!Session(c)) return Fail("Unauthorized", "Invalid session", 401);
            var r = await Http.Body(c);
            var o = Store.Offer(Sup, r.S("AllocateForm.Id"));
            if (o == null) return Fail("NotFound", "Flight not found");
            var placeholders = Order.SelectMany(t => Enumerable.Range(0, o.Count(t)).Select(_ => new Pax { Type = t })).ToList();
            var b = Store.Hold(Sup, o, placeholders);
            if (b == null) return Fail("NoSeat", "No seats available");
            b.Status = "Allocated";
            return Http.Json(Basket(b));
        });

        g.Any("/flight/booking/reserve", async c =>
        {
            if (!Session(c)) return Fail("Unauthorized", "Invalid session", 401);
            var r = await Http.Body(c);
            var b = BasketOf(r);
            if (b == null || b.Status != "Allocated") return Fail("NotFound", "Basket not found or already reserved");
            var pax = r["Passengers"]?.Select(p => new Pax
            {
                Type = p.I("Type") == 2 ? "INF" : p.I("Type") == 1 ? "CHD" : "ADT", Gender = p.I("Gender") == 1 ? "Female" : "Male", First = p.S("FirstName"), Last = p.S("LastName"),
                Nationality = p.S("Nationality"), Passport = p.S("PassportNo"), Birth = p.S("BirthDate")
            }).ToList() ?? new();
            if (Order.Any(t => pax.Count(p => p.Type == t) != b.Pax.Count(p => p.Type == t))) return Fail("PassengerMismatch", "Passengers do not match the allocation");
            b.Pax = pax; b.Status = "Held"; b.Email = r.S("Passengers[0].Email"); b.Phone = r.S("Passengers[0].Phone");
            return Http.Json(Basket(b));
        });

        g.Any("/flight/booking/makebalancepayment", async c =>
        {
            if (!Session(c)) return Fail("Unauthorized", "Invalid session", 401);
            var b = BasketOf(await Http.Body(c));
            return b != null && b.Status != "Allocated" && Store.Issue(b) ? Http.Json(Basket(b)) : Fail("PaymentFailed", "Basket not found or not reserved");
        });

        g.Any("/flight/booking/checkout", async c =>
        {
            if (!Session(c)) return Fail("Unauthorized", "Invalid session", 401);
            var b = BasketOf(await Http.Body(c));
            return b != null && b.Ticketed ? Http.Json(Basket(b)) : Fail("CheckoutFailed", "Basket not found or not paid");
        });

        g.Any("/flight/booking/getBasket", async c =>
        {
            if (!Session(c)) return Fail("Unauthorized", "Invalid session", 401);
            var r = await Http.Body(c);
            var b = Store.Booking(Sup, r.S("BookingCode.Code"));
            return b != null && string.Equals(b.Pax[0].Last?.Replace(" ", ""), r.S("BookingCode.LastName"), StringComparison.OrdinalIgnoreCase) ? Http.Json(Basket(b)) : Fail("NotFound", "Booking not found");
        });
    }
}
