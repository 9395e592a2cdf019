// Stands in for the Travelist web service: user/login, flight search, get-offers, check, book, order.
using System.Collections.Concurrent;
using Newtonsoft.Json.Linq;

namespace Suppliers;

public static class Travelist
{
    const string Sup = "travelist";
    static readonly ConcurrentDictionary<string, (JObject request, List<Offer> offers)> Searches = new();
    static IResult Fail(int code, string message, int status = 200) => Http.Json(new { code, status = code, name = "Error", message, data = (object)null }, status);

    static object Point(Leg l, bool dep) => new { code = dep ? l.From : l.To, name = dep ? l.From : l.To, city = dep ? l.From : l.To, date = (dep ? l.Dep : l.Arr).ToString("yyyy-MM-dd HH:mm"), terminal = "A" };
    static object Company(Leg l) => new { name = l.Airline, code = l.Airline, marketing_name = l.Airline };

    static object RequestEcho(JObject r) => new { directions = r["directions"], adult_qnt = r.I("adult_qnt"), child_qnt = r.I("child_qnt"), infant_qnt = r.I("infant_qnt"), currency = Store.Currency, searching = 0, @class = r.S("class") ?? "E" };

    static object Product(Offer o) => new
    {
        buy_id = o.Id, provider = "travelist", provider_id = 1, product_id = o.No, duration_minutes = o.Legs.Sum(l => l.Minutes), price = o.Total, currency = o.Currency,
        dir_number_1_stops = 0, dir_number_1_baggage = o.Legs[0].S.Bag + "KG", dir_number_1_baggage_status = true, buy_bag_status = false, tariff_status = true,
        departure_time = o.Legs[0].Dep.ToString("yyyy-MM-dd HH:mm"), arrival_time = o.Legs[0].Arr.ToString("yyyy-MM-dd HH:mm"), airline_name = o.Legs[0].Airline, airline_code = o.Legs[0].Airline, flight_number = o.Legs[0].S.Number,
        offers = o.Legs.Select((l, i) => new Dictionary<string, object>
        {
            ["dir_number"] = i + 1, ["baggage"] = l.S.Bag + "KG", ["handbag"] = "7KG", ["baggage_status"] = true, ["duration"] = l.Minutes, ["duration_minutes"] = l.Minutes, ["plane"] = l.S.Aircraft,
            ["flight"] = l.FlightNo, ["flight_number"] = l.S.Number, ["stops"] = 0, ["tariff_status"] = true, ["seats"] = l.Free, ["class"] = l.Class,
            ["avia_company"] = Company(l), ["departure"] = Point(l, true), ["arrival"] = Point(l, false),
            ["segments"] = new[] { new { baggage = l.S.Bag + "KG", handbag = "7KG", departure = Point(l, true), arrival = Point(l, false), plane = l.S.Aircraft, class_format = l.Cabin, @class = l.Class, duration = l.Minutes, flight = l.FlightNo, flight_number = l.S.Number, avia_company = Company(l) } }
        })
    };

    static object Order(Booking b) => new
    {
        id = b.No, user_id = 1, agent_id = 1, amount = b.Offer.Total, price_usd = b.Offer.Total, currency = b.Offer.Currency, pnr = b.Pnr, pnl = b.Pnr, book_id = b.No, email = b.Email, phone = b.Phone,
        first_name = b.Pax[0].First, last_name = b.Pax[0].Last, status = b.Ticketed ? 1 : 0, status_pay = b.Ticketed ? 1 : 0, provider_id = 1, product_id = b.Offer.No,
        route = string.Join("-", b.Offer.Legs.Select(l => l.From).Append(b.Offer.Legs.Last().To)), pax = b.Pax.Count.ToString(),
        passengers = string.Join(", ", b.Pax.Select(p => $"{p.First} {p.Last} {p.Ticket}")), date = b.Created.ToString("yyyy-MM-dd"), expire = new DateTimeOffset(b.TimeLimit).ToUnixTimeSeconds(),
        created_at = new DateTimeOffset(b.Created).ToUnixTimeSeconds(), data = b.Pax.Select(p => new { p.First, p.Last, type = p.Type, ticket = p.Ticket })
    };

    public static void Map(RouteGroupBuilder g)
    {
        g.Any("/user/login", async c =>
        {
            var r = await Http.Body(c);
            return Store.ValidLogin(Sup, r.S("email"), r.S("password"))
                ? Http.Json(new { message = "success", data = new { id = 1, user_id = 1, token = Store.NewToken(Sup), expire = DateTimeOffset.UtcNow.AddHours(12).ToUnixTimeSeconds() } })
                : Http.Json(new { message = "Invalid email or password", data = (object)null }, 401);
        });

        g.Any("/flight/search", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Fail(401, "Unauthorized", 401);
            var r = await Http.Body(c);
            var offers = Store.Search(Sup, r["directions"].Select(d => (d.S("departure_code"), d.S("arrival_code"), Store.Date(d.S("date")).Date)), r.I("adult_qnt"), r.I("child_qnt"), r.I("infant_qnt"));
            var id = Guid.NewGuid().ToString("N");
            Searches[id] = (r, offers);
            return Http.Json(new { code = 0, status = 200, name = "OK", message = "ok", data = new { request_id = id, expire = DateTimeOffset.UtcNow.AddMinutes(30).ToUnixTimeSeconds() } });
        });

        g.Any("/flight/get-offers", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Fail(401, "Unauthorized", 401);
            if (!Searches.TryGetValue(c.Request.Query["request_id"].ToString(), out var s)) return Fail(404, "Request not found");
            var prices = s.offers.Select(o => o.Total).DefaultIfEmpty(0);
            return Http.Json(new
            {
                name = "OK", code = 0, status = "ready", message = "ok", min_price = prices.Min(), max_price = prices.Max(), dir_number = s.request["directions"]?.Count() ?? 1, count = s.offers.Count,
                request = RequestEcho(s.request), data = s.offers.Select(Product)
            });
        });

        g.Any("/flight/check", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Fail(401, "Unauthorized", 401);
            var o = Store.Offer(Sup, c.Request.Query["buy_id"].ToString());
            if (o == null) return Fail(404, "Offer not found");
            bool free = o.Legs.All(l => l.Free >= o.Seated);
            return Http.Json(new
            {
                code = free ? 0 : 410, status = 200, name = "OK", message = free ? "ok" : "No seats available",
                data = new { buy_id = o.Id, ticket = free, reservation_id = free ? o.Id : null, expire = DateTimeOffset.UtcNow.AddMinutes(20).ToUnixTimeSeconds(), product = Product(o) }
            });
        });

        g.Any("/flight/book", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Fail(401, "Unauthorized", 401);
            var r = await Http.Body(c);
            var o = Store.Offer(Sup, r.S("reservation_id"));
            if (o == null) return Fail(404, "Reservation not found");
            var pax = r["passengers"]?.Select(p => new Pax { Type = Store.PaxType(p.S("type")), First = p.S("first_name"), Last = p.S("last_name"), Birth = p.S("birth"), Gender = p.S("gender"), Nationality = p.S("citizenship"), Passport = p.S("document_number") }).ToList();
            var b = Store.Hold(Sup, o, pax);
            if (b == null) return Fail(410, "No seats available");
            b.Email = r.S("email"); b.Phone = r.S("phone");
            Store.Issue(b);
            return Http.Json(new { status = 200, name = "OK", code = 0, message = "success", data = Order(b) });
        });

        g.Any("/flight/order", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Fail(401, "Unauthorized", 401);
            var b = Store.Booking(Sup, c.Request.Query["id"].ToString());
            return b == null ? Fail(404, "Order not found") : Http.Json(new { code = 0, status = 200, name = "OK", message = "success", data = Order(b) });
        });
    }
}
