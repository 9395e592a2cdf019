// Stands in for the BiletInfo web service: provider/api1.modulex search (XML request, JSON reply) and book (type=book).
using Newtonsoft.Json.Linq;

namespace Suppliers;

public static class BiletInfo
{
    const string Sup = "biletinfo";

    static string Age(DateTime birth, DateTime at) => birth.AddYears(2) > at ? "INF" : birth.AddYears(12) > at ? "CHD" : "ADT";

    public static void Map(RouteGroupBuilder g)
    {
        g.Any("/provider/api1.modulex", async c =>
        {
            var r = await Http.Body(c);
            var token = r.S("token") ?? r.S("Token");
            if (!Store.ValidToken(Sup, token)) return Http.Json(new { Successful = false, Status = "Failed", ErrorCode = "401", ErrorMessage = "Invalid token" }, 401);
            return r.S("type") == "book" ? Book(r) : Search(r);
        });
    }

    static IResult Search(JObject r)
    {
        int adt = r.I("Adult"), chd = r.I("Child"), inf = r.I("Infant");
        var dirs = new List<(string, string, DateTime)> { (r.S("Source"), r.S("Target"), Store.Date(r.S("CheckIn")).Date) };
        if (r.S("OneWay") == "0" && !string.IsNullOrEmpty(r.S("Return_CheckIn"))) dirs.Add((r.S("Target"), r.S("Source"), Store.Date(r.S("Return_CheckIn")).Date));
        var offers = dirs.SelectMany((d, i) => Store.Search(Sup, new[] { d }, adt, chd, inf).Select(o => (o, i))).ToList();
        return Http.Json(new
        {
            Flights = offers.Select(x =>
            {
                var l = x.o.Legs[0];
                return new
                {
                    SrcIATA = l.From, TrgIATA = l.To, FlightDate = l.Dep.ToString("yyyy-MM-dd"), FlightTimes = l.Dep.ToString("HH:mm") + "|" + l.Arr.ToString("HH:mm"),
                    Duration = l.Duration, FlightCode = l.Airline + " " + l.S.Number, AirFlag = l.Airline, Airline = l.Airline, Aircraft = l.S.Aircraft, Class = l.Cabin,
                    Seats = l.Free.ToString(), Baggage = l.S.Bag + "KG", CabinBaggage = "7KG", Direction = x.i.ToString(), Price = x.o.Total, Currency = x.o.Currency, TicketID = x.o.Id
                };
            })
        });
    }

    static IResult Book(JObject r)
    {
        var pax = r["Passengers"]?.Select(p => new Pax
        {
            First = p.S("FirstName"), Last = p.S("LastName"), Gender = p.S("Gender"), Birth = p.S("DateOfBirth"), Passport = p.S("PassportNumber"), Nationality = p.S("PlaceOfIssue")
        }).ToList() ?? new();
        var parts = (r.S("FlightProposalID") ?? "").Split('|').Select(id => Store.Offer(Sup, id)).ToList();
        if (parts.Count == 0 || parts.Any(p => p == null)) return Http.Json(new { Successful = false, Status = "Failed", ErrorCode = "404", ErrorMessage = "Flight not found" });
        var first = parts[0];
        foreach (var p in pax) p.Type = Age(Store.Date(p.Birth), first.Legs[0].Dep);
        var offer = Store.OfferFor(Sup, parts.SelectMany(p => p.Legs), pax.Count(p => p.Type == "ADT"), pax.Count(p => p.Type == "CHD"), pax.Count(p => p.Type == "INF"));
        var b = Store.Hold(Sup, offer, pax);
        if (b == null || !Store.Issue(b)) return Http.Json(new { Successful = false, Status = "Failed", ErrorCode = "410", ErrorMessage = "No seats available" });
        return Http.Json(new
        {
            Successful = true, Status = "Successful", RequestType = 1, ReservationID = b.No.ToString(), Reference = b.Pnr, ErrorCode = "0", ErrorMessage = (string)null,
            RequestDateTime = DateTime.UtcNow.ToString("o"), TotalPrice = offer.Total, Currency = offer.Currency, PriceChanged = false
        });
    }
}
