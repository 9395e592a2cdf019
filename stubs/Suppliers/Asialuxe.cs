// Stands in for the Asialuxe web service: v1/flight search, offers, check, book, pay, order.
using System.Collections.Concurrent;
using Newtonsoft.Json.Linq;

namespace Suppliers;

public static class Asialuxe
{
    const string Sup = "asialuxe";
    static readonly ConcurrentDictionary<string, (JObject request, List<Offer> offers)> Searches = new();
    static IResult Fail(int error, string message, int status = 200) => Http.Json(new { error, message, data = (object)null }, status);

    static object Segment(Leg l) => new Dictionary<string, object>
    {
        ["baggage"] = l.S.Bag + "KG", ["handbag"] = "7KG", ["duration"] = l.Minutes, ["duration_str"] = l.Duration, ["plane"] = l.S.Aircraft, ["class"] = l.Class,
        ["flight"] = l.FlightNo, ["flight_number"] = l.S.Number, ["stop_time"] = 0,
        ["departure"] = new { date = l.Dep.ToString("yyyy-MM-dd HH:mm"), terminal = "A", code = l.From, city = l.From },
        ["arrival"] = new { date = l.Arr.ToString("yyyy-MM-dd HH:mm"), terminal = "A", code = l.To, city = l.To },
        ["avia_company"] = new { name = l.Airline, code = l.Airline, marketing_name = l.Airline }
    };

    static Dictionary<string, object> Result(Offer o) => new()
    {
        ["buy_id"] = o.Id, ["source"] = "asia", ["rebook"] = 0, ["tariff"] = o.Legs[0].Class + "STD", ["is_baggage"] = true, ["airline_code"] = o.Legs[0].Airline,
        ["airline_name"] = o.Legs[0].Airline, ["duration"] = o.Legs.Sum(l => l.Minutes), ["source_id"] = 1, ["price"] = o.Total, ["currency"] = o.Currency,
        ["tariff_status"] = true, ["set_tariff_status"] = true, ["offers"] = o.Legs.Select(l => new[] { Segment(l) })
    };

    static object Order(Booking b) => new
    {
        id = b.No, pnr = b.Pnr, price_usd = b.Offer.Total, status = b.Status == "Cancelled" ? 4 : b.Ticketed ? 1 : 0, status_pay = b.Ticketed ? 1 : 0,
        email = b.Email, phone = b.Phone, is_nasiya = 0, full_name = b.Pax[0].First + " " + b.Pax[0].Last,
        segments = b.Offer.Legs.Select(l => new[] { Segment(l) }),
        passengers = b.Pax.Select(p => new { type = p.Type, first_name = p.First, last_name = p.Last, birth = p.Birth, gender = p.Gender, citizen = p.Nationality, doc_num = p.Passport, ticket = p.Ticket })
    };

    public static void Map(RouteGroupBuilder g)
    {
        g.Any("/v1/flight/search", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Fail(401, "Unauthenticated.", 401);
            var r = await Http.Body(c);
            var offers = Store.Search(Sup, r["directions"].Select(d => (d.S("departure_code"), d.S("arrival_code"), Store.Date(d.S("date")).Date)), r.I("adult"), r.I("child"), r.I("infant"));
            var id = Guid.NewGuid().ToString("N");
            Searches[id] = (r, offers);
            return Http.Json(new { error = 0, message = "OK", data = new { offer_id = id, expire = DateTimeOffset.UtcNow.AddMinutes(30).ToUnixTimeSeconds() } });
        });

        g.Any("/v1/flight/offers", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Fail(401, "Unauthenticated.", 401);
            if (!Searches.TryGetValue(c.Request.Query["offer_id"].ToString(), out var s)) return Fail(404, "Offer not found");
            return Http.Json(new
            {
                error = 0, message = "OK",
                data = new
                {
                    search_status = "done", pending = false, currency = Store.Currency, ex_currency = Store.Currency, adult = s.request.I("adult"), child = s.request.I("child"), infant = s.request.I("infant"),
                    cabin = "Y", rebook = 0, directions = s.request["directions"], airlines = s.offers.Select(o => o.Legs[0].Airline).Distinct(), is_tour = false,
                    results = s.offers.Select(Result)
                }
            });
        });

        g.Any("/v1/flight/check", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Fail(401, "Unauthenticated.", 401);
            var o = Store.Offer(Sup, c.Request.Query["buy_id"].ToString());
            if (o == null) return Fail(404, "Offer not found");
            bool free = o.Legs.All(l => l.Free >= o.Seated);
            return Http.Json(new { error = 0, message = free ? "OK" : "No seats", data = new { ticket = free, reservation_id = o.Id, expire = DateTimeOffset.UtcNow.AddMinutes(20).ToUnixTimeSeconds(), data = Result(o) } });
        });

        g.Any("/v1/flight/book", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Fail(401, "Unauthenticated.", 401);
            var r = await Http.Body(c);
            var o = Store.Offer(Sup, r.S("reservation_id"));
            if (o == null) return Fail(404, "Reservation not found");
            var pax = r["passengers"]?.Select(p => new Pax { Type = Store.PaxType(p.S("type")), First = p.S("first_name"), Last = p.S("last_name"), Birth = p.S("birth"), Gender = p.S("gender") == "F" ? "Female" : "Male", Nationality = p.S("citizen"), Passport = p.S("doc_num") }).ToList();
            var b = Store.Hold(Sup, o, pax);
            if (b == null) return Fail(410, "No seats available");
            b.Email = r.S("email"); b.Phone = r.S("phone");
            Store.Issue(b);
            return Http.Json(new { error = 0, message = "OK", data = Order(b) });
        });

        g.Any("/v1/flight/pay/{id}", async (HttpContext c) =>
        {
            if (!Store.ValidBearer(Sup, c)) return Fail(401, "Unauthenticated.", 401);
            var b = Store.Booking(Sup, c.Request.RouteValues["id"]?.ToString());
            return Store.Issue(b) ? Http.Json(new { error = 0, message = "Paid", data = Order(b) }) : Fail(404, "Order not found");
        });

        g.Any("/v1/flight/order/{id}", async (HttpContext c) =>
        {
            if (!Store.ValidBearer(Sup, c)) return Fail(401, "Unauthenticated.", 401);
            var b = Store.Booking(Sup, c.Request.RouteValues["id"]?.ToString());
            return b == null ? Fail(404, "Order not found") : Http.Json(new { error = 0, message = "OK", data = Order(b) });
        });
    }
}
