// Stands in for the AirviaTech web service: login, flight-search, price-detail, make-reservation, make-ticket, ticket-reservation, get-pnr-detail.
using Newtonsoft.Json.Linq;

namespace Suppliers;

public static class AirviaTech
{
    const string Sup = "airviatech";
    static object Msg(int code, string text) => new[] { new { type = code == 0 ? "Info" : "Error", code, text } };
    static object Fail(int code, string text, int status = 200) => new { success = false, messages = Msg(code, text), requestDate = DateTime.Now };
    static object Airline(Leg l) => new { code = l.Airline, name = l.Airline, displayName = l.Airline };
    static object Provider => new { providerKey = "AVT", displayName = "AirviaTech", pendingPossible = false, providerType = "Gds" };
    static object Price(Offer o, IEnumerable<string> types) => new
    {
        baseFare = (double)types.Sum(t => o.Fare(t) * o.Count(t)), originalBaseFare = (double)types.Sum(t => o.Fare(t) * o.Count(t)), tax = (double)types.Sum(t => o.Tax(t) * o.Count(t)),
        surcharge = 0.0, fees = 0.0, totalAmount = (double)types.Sum(t => o.Price(t) * o.Count(t)), currencyCode = o.Currency, originalCurrencyCode = o.Currency
    };
    static string Fb(Leg l) => l.Class + l.S.Number;

    static IEnumerable<object> PersonFares(Offer o) => new[] { "ADT", "CHD", "INF" }.Select(t => new
    {
        requestedPassengerType = t, pricedPassengerType = t, passengerCount = o.Count(t), price = Price(o, new[] { t }),
        fareComponents = o.Legs.Select(l => new
        {
            segmentId = l.Id.ToString(),
            fareBasis = new { classCode = l.Class, fareBasisCode = Fb(l), fareRuleCode = Fb(l), cabinType = l.Cabin, fareIndicatorType = "Published", seatLeft = l.Free, brandName = "Standard" },
            checkedBaggageAllowance = new { unitType = "K", value = t == "INF" ? 10 : l.S.Bag, description = "checked" },
            handBaggageAllowance = new { unitType = "K", value = t == "INF" ? 0 : 7, description = "cabin" }
        })
    });

    // groupKeys: the offers of one trip share the key of the trip's first departure day, which the round-trip merge joins on.
    static object OfferBody(Offer o, DateTime tripDay) => new
    {
        offerId = o.Id, totalPrice = Price(o, o.Types), personFares = PersonFares(o), canBook = true, canReserve = true, hasCipFare = false,
        provider = Provider, packagedOffer = false, groupedOffer = false, splitItinerary = false, groupKeys = new[] { "G" + tripDay.ToString("yyyyMMdd") }
    };

    static object Segment(Leg l, int number) => new
    {
        segmentNumber = number, segmentId = l.Id.ToString(), departureAirport = l.From, departureDateTime = l.Dep, departureTerminal = "1",
        arrivalAirport = l.To, arrivalTerminal = "1", arrivalDateTime = l.Arr, airEquipType = l.S.Aircraft, aircraft = l.S.Aircraft, connectionFlight = false,
        flightNumber = l.S.Number, operatingAirline = Airline(l), marketingAirline = Airline(l), displayAirline = Airline(l),
        bookingClass = new { code = l.Class, freeSeat = l.Free, cabinType = l.Cabin }, bookingClasses = new[] { new { code = l.Class, freeSeat = l.Free, cabinType = l.Cabin } },
        durationTimeMinute = l.Minutes, waitingTimeMinute = 0, nextDepartureAirportDifferent = false
    };

    static object PnrDetail(Booking b) => new
    {
        header = new { pnr = b.Pnr, lastTicketDate = b.TimeLimit, creationDate = b.Created, status = b.Status == "Ticketed" ? "Ticketed" : b.Status == "Cancelled" ? "Cancelled" : "Reserved", ownerPcc = "AVT", providerReference = b.Pnr, validatingCarrierCode = b.Offer.Legs[0].Airline },
        provider = Provider,
        passengers = b.Pax.Select((p, i) => new
        {
            passengerId = (i + 1).ToString(), title = p.Title, name = p.First, surname = p.Last, birthdate = p.Birth, genderType = p.Gender, passengerType = p.Type,
            ticketDetails = p.Ticket == null ? new object[0] : new object[] { new { issueDate = DateTime.Now, issuePcc = "AVT", carrierCode = b.Offer.Legs[0].Airline, ticketNumber = p.Ticket, status = "Ticketed", coupons = b.Offer.Legs.Select(l => new { segmentId = l.Id.ToString(), usageStatus = "Open", couponStatus = "OK" }), paymentType = "Cash" } }
        }),
        segments = b.Offer.Legs.Select((l, i) => new
        {
            segmentNumber = i + 1, segmentId = l.Id.ToString(), departureAirport = new { airportCode = l.From }, departureDateTime = l.Dep, arrivalAirport = new { airportCode = l.To }, arrivalDateTime = l.Arr,
            aircraft = l.S.Aircraft, flightNumber = l.S.Number, operatingAirline = Airline(l), marketingAirline = Airline(l), segmentStatus = "HK", airlinePnr = b.Pnr, bookingClass = new { code = l.Class, cabinType = l.Cabin }
        }),
        personFares = PersonFares(b.Offer), totalPrice = Price(b.Offer, b.Offer.Types), email = b.Email
    };

    static object Orders(Booking b, string transactionId) => new
    {
        success = true, transactionId, requestDate = DateTime.Now, currencyCode = Store.Currency, languageCode = "EN", messages = Msg(0, "OK"),
        orders = new[] { new { orderId = b.No, pnrDetail = PnrDetail(b) } }, firstOrderId = b.No
    };

    static List<Pax> Passengers(JObject r) => r["passengers"]?.Select(p => new Pax
    {
        First = p.S("name"), Last = p.S("surname"), Type = Store.PaxType(p.S("personType")), Gender = p.S("genderType") == "F" ? "Female" : "Male",
        Birth = p.S("birthdate"), Passport = p.S("passportInfo.number") ?? p.S("identityNumber"), Nationality = p.S("citizenshipCountry")
    }).ToList();

    public static void Map(RouteGroupBuilder g)
    {
        g.Any("/login", async c =>
        {
            var r = await Http.Body(c);
            if (!Store.ValidLogin(Sup, r.S("clientId"), r.S("clientSecret"))) return Http.Json(Fail(401, "Invalid client credentials"), 401);
            return Http.Json(new { success = true, requestDate = DateTime.Now, languageCode = "TR", messages = Msg(0, "OK"), accessToken = Store.NewToken(Sup), refreshToken = Guid.NewGuid().ToString("N"), expiresAt = DateTime.Now.AddHours(12), expiresAtUtc = DateTime.UtcNow.AddHours(12) });
        });

        g.Any("/api/flight-search", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Http.Json(Fail(401, "Unauthorized"), 401);
            var r = await Http.Body(c);
            int n(string t) => r["searchPassengers"]?.FirstOrDefault(p => p.S("passengerType") == t)?.I("passengerCount") ?? 0;
            var tripDay = Store.Date(r["searchSegments"].FirstOrDefault().S("departureDate")).Date;
            var flights = r["searchSegments"].Select((s, i) =>
            {
                var legs = Store.Find(s.S("origin.iataCode"), s.S("destination.iataCode"), Store.Date(s.S("departureDate")).Date, n("ADT") + n("CHD"));
                return legs.Select(l => new
                {
                    itineraryId = l.Id + "-" + (i + 1), segmentNumber = i + 1, directionType = i == 0 ? "Departure" : "Return", segments = new[] { Segment(l, i + 1) },
                    provider = Provider, dayCrossCount = (l.Arr.Date - l.Dep.Date).Days, totalFlightTimeInMinute = l.Minutes,
                    offers = new[] { OfferBody(Store.Keep(new Offer { Supplier = Sup, Legs = new() { l }, Adt = n("ADT"), Chd = n("CHD"), Inf = n("INF") }), tripDay) }
                });
            }).SelectMany(x => x).ToList();
            return Http.Json(new { success = true, transactionId = r.S("transactionId") ?? Guid.NewGuid().ToString(), requestDate = DateTime.Now, currencyCode = Store.Currency, languageCode = "EN", messages = Msg(0, "OK"), searchId = Guid.NewGuid().ToString(), expiresOn = DateTime.Now.AddMinutes(30), flights, brands = new object[0] });
        });

        g.Any("/api/price-detail", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Http.Json(Fail(401, "Unauthorized"), 401);
            var r = await Http.Body(c);
            var parts = r["offerIds"]?.Select(x => Store.Offer(Sup, (string)x)).ToList();
            if (parts == null || parts.Count == 0 || parts.Any(p => p == null)) return Http.Json(Fail(404, "Offer not found"));
            var first = parts[0];
            var o = Store.Keep(new Offer { Supplier = Sup, Legs = parts.SelectMany(p => p.Legs).ToList(), Adt = first.Adt, Chd = first.Chd, Inf = first.Inf });
            if (o.Legs.Any(l => l.Free < o.Seated)) return Http.Json(Fail(410, "No seats available"));
            var body = (JObject)JToken.FromObject(OfferBody(o, o.Legs[0].Dep.Date));
            body["classChanged"] = false; body["defaultPrice"] = true;
            return Http.Json(new
            {
                success = true, transactionId = r.S("transactionId"), requestDate = DateTime.Now, currencyCode = Store.Currency, languageCode = "EN", messages = Msg(0, "OK"),
                priceDetailId = o.Id, itineraries = o.Legs.Select((l, i) => new { itineraryId = l.Id + "-" + (i + 1), segmentNumber = i + 1, directionType = i == 0 ? "Departure" : "Return", segments = new[] { Segment(l, i + 1) }, provider = Provider }),
                applicablePrices = new[] { body }, expiresOn = DateTime.Now.AddMinutes(20)
            });
        });

        Func<HttpContext, Task<IResult>> book(bool ticket) => async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Http.Json(Fail(401, "Unauthorized"), 401);
            var r = await Http.Body(c);
            var o = Store.Offer(Sup, (string)r["offerIds"]?.FirstOrDefault()) ?? Store.Offer(Sup, r.S("priceDetailId"));
            if (o == null) return Http.Json(Fail(404, "Offer not found"));
            var b = Store.Hold(Sup, o, Passengers(r));
            if (b == null) return Http.Json(Fail(410, "No seats available"));
            b.Email = r.S("contact.email");
            if (ticket) Store.Issue(b);
            return Http.Json(Orders(b, r.S("transactionId")));
        };
        g.Any("/api/make-reservation", book(false));
        g.Any("/api/make-ticket", book(true));

        g.Any("/api/ticket-reservation", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Http.Json(Fail(401, "Unauthorized"), 401);
            var r = await Http.Body(c);
            var b = Store.Booking(Sup, r.S("orderId"));
            return Store.Issue(b) ? Http.Json(Orders(b, r.S("transactionId"))) : Http.Json(Fail(404, "Order not found or cancelled"));
        });

        g.Any("/api/get-pnr-detail", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Http.Json(Fail(401, "Unauthorized"), 401);
            var r = await Http.Body(c);
            var b = Store.Booking(Sup, r.S("orderId"));
            return b == null ? Http.Json(Fail(404, "Order not found")) : Http.Json(new { success = true, transactionId = r.S("transactionId"), requestDate = DateTime.Now, messages = Msg(0, "OK"), orderId = b.No, pnrDetail = PnrDetail(b) });
        });
    }
}
