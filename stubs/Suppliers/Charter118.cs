// Stands in for the Charter118 web service: authentication Login, Flights SerachAvail, Reservation, BuyTicket, BuyTicketCheck.
using Newtonsoft.Json.Linq;

namespace Suppliers;

public static class Charter118
{
    const string Sup = "charter118";
    static IResult Reply(bool ok, object data, string message = null, int status = 200) => Http.Json(new { Result = ok, Message = message ?? (ok ? "OK" : "Failed"), Data = data, Note = (string)null, ExecutionTime = "0.01" }, status);
    static object Fare(Leg l, string t) => new { fare = (long)l.Fare(t), fee = 0L, tax = (long)l.Tax(t), extra = 0L };
    static string Token(Booking b) => b.Key.Replace("-", "");

    static object Flight(Offer o)
    {
        var l = o.Legs[0];
        return new
        {
            sign_name = "Charter118", sign_id = "118", show_status = 1, ref_number = o.Id, subRPH = o.No.ToString(), price = (long)o.Price("ADT"), discount = "0", discount_percent = "0",
            has_service = false, restrict_count_passenger = false, currency_code = o.Currency, capacity = l.Free, flight_type = "charter", description = "",
            flight_details = new { flight_number = int.Parse(l.S.Number), farebasis_code = l.Class + l.S.Number, cabin = l.Cabin, refund = "non-refundable", is_charter = 1, airline = l.Airline, operating_airline = true, airplane = l.S.Aircraft, airline_name = l.Airline, airline_name_en = l.Airline, source = 1 },
            departure = new { location_code = l.From, airport_name_en = l.From, city_name_en = l.From, date = l.Dep.ToString("yyyy-MM-dd"), time = l.Dep.ToString("HH:mm"), terminal = "1" },
            arrival = new { location_code = l.To, airport_name_en = l.To, city_name_en = l.To, date = l.Arr.ToString("yyyy-MM-dd"), time = l.Arr.ToString("HH:mm") },
            passenger_fare = new { adult = Fare(l, "ADT"), child = Fare(l, "CHD"), infant = Fare(l, "INF") },
            baggages = new { type = "checked", Quantity = l.S.Bag.ToString(), Unit = "KG", Piece = 1 },
            duration = l.Duration, join = new object[0], stops = new object[0]
        };
    }

    static object Status(Booking b) => new { status = b.Ticketed ? "ok" : b.Status.ToLower(), msg = b.Status, errMsg = (string)null, errNum = 0, error_code = 0, error_msg = (string)null };

    public static void Map(RouteGroupBuilder g)
    {
        g.Any("/api/authentication/Login", async c =>
        {
            var r = await Http.Body(c);
            return Store.ValidLogin(Sup, r.S("userPass"), r.S("password"))
                ? Reply(true, new { Token = Store.NewToken(Sup), TokenType = "Bearer", ExpiresUtc = DateTime.UtcNow.AddHours(12) })
                : Reply(false, null, "Invalid user or password", 401);
        });

        g.Any("/api/api/Flights/SerachAvail", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Reply(false, null, "Unauthorized", 401);
            var r = await Http.Body(c);
            int adt = r.I("adult"), chd = r.I("child"), inf = r.I("infant");
            var go = Store.Search(Sup, new[] { (r.S("departure"), r.S("arrival"), Store.Date(r.S("date")).Date) }, adt, chd, inf);
            var back = string.IsNullOrEmpty(r.S("retDate")) ? new List<Offer>() : Store.Search(Sup, new[] { (r.S("arrival"), r.S("departure"), Store.Date(r.S("retDate")).Date) }, adt, chd, inf);
            var prices = go.Concat(back).Select(o => (long)o.Price("ADT")).DefaultIfEmpty(0);
            return Reply(true, new
            {
                status = "done", isInternational = 0, MinRate = prices.Min(), MaxRate = prices.Max(),
                outbound2 = go.GroupBy(o => o.Legs[0].Dep.ToString("yyyy-MM-dd")).ToDictionary(x => x.Key, x => x.Select(Flight).ToList()),
                @return = back.GroupBy(o => o.Legs[0].Dep.ToString("yyyy-MM-dd")).ToDictionary(x => x.Key, x => x.Select(Flight).ToList()),
                white_label_id = "0", progress = "100", isApi = true
            });
        });

        g.Any("/api/api/Flights/Reservation", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Reply(false, null, "Unauthorized", 401);
            var r = await Http.Body(c);
            var pax = r["passengers"]?.Select(p => new Pax
            {
                Type = Store.PaxType(p.S("passengerType")), First = p.S("fnameen"), Last = p.S("lnameen"), Gender = p.S("gender") == "2" ? "Female" : "Male",
                NationalCode = p.S("passengernationalityId"), Nationality = p.S("nationalitycode"), Passport = p.S("passengerpassNumber"), Birth = p.S("birthday")
            }).ToList();
            var parts = new[] { r.S("flightIDGo_Ref_number"), r.S("flightIDRet_Ref_number") }.Where(x => !string.IsNullOrEmpty(x)).Select(x => Store.Offer(Sup, x)).ToList();
            if (parts.Count == 0 || parts.Any(p => p == null) || pax == null) return Reply(false, new { status = "error", errNum = 404, error_code = 404, error_msg = "Flight not found" }, "Flight not found");
            var offer = Store.OfferFor(Sup, parts.SelectMany(p => p.Legs), pax.Count(p => p.Type == "ADT"), pax.Count(p => p.Type == "CHD"), pax.Count(p => p.Type == "INF"));
            var b = Store.Hold(Sup, offer, pax);
            if (b == null) return Reply(false, new { status = "error", errNum = 410, error_code = 410, error_msg = "No seats available" }, "No seats available");
            b.Email = r.S("email"); b.Phone = r.S("mobile");
            var l = offer.Legs[0];
            return Reply(true, new
            {
                status = "ok", msg = "reserved", errNum = 0, error_code = 0, token = Token(b), voucherID = b.No, isReBook = false, increaseTaxAmount = 0.0,
                ticket = new { f_date = l.Dep.ToString("yyyy-MM-dd"), f_dateEn = l.Dep.ToString("yyyy-MM-dd"), time = l.Dep.ToString("HH:mm"), d_time = l.Arr.ToString("HH:mm"), f_number = l.S.Number, fClass = l.Class, airline = l.Airline, iata_airline = l.Airline, bflight_id = l.Id, type = "charter", src_city = l.From, des_city = l.To, lock_time = b.TimeLimit.ToString("yyyy-MM-dd HH:mm:ss"), nprice = (double)offer.Price("ADT"), isCharter = 1, sotoAdult = offer.Adt, sotoChild = offer.Chd, sotoInfant = offer.Inf },
                factor = new { go = offer.Types.Select(t => new { currency = 1, title = t, value = (long)(offer.Price(t) * offer.Count(t)) }), total = (double)offer.Total, amount = (double)offer.Total, currency = 1 },
                currentTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds()
            });
        });

        g.Any("/api/api/Flights/BuyTicket", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Reply(false, null, "Unauthorized", 401);
            var r = await Http.Body(c);
            var b = Store.Booking(Sup, r.S("voucherID"));
            if (b == null || Token(b) != r.S("token") || !Store.Issue(b)) return Reply(false, new { status = "error", errNum = 404, error_code = 404, error_msg = "Voucher not found" }, "Voucher not found");
            return Reply(true, Status(b));
        });

        g.Any("/api/api/Flights/BuyTicketCheck", async c =>
        {
            if (!Store.ValidBearer(Sup, c)) return Reply(false, null, "Unauthorized", 401);
            var r = await Http.Body(c);
            var b = Store.Booking(Sup, r.S("voucherID"));
            if (b == null || Token(b) != r.S("token")) return Reply(false, new { status = "error", errNum = 404, error_code = 404, error_msg = "Voucher not found" }, "Voucher not found");
            var l = b.Offer.Legs[0];
            return Reply(true, new
            {
                status = "ok", errNum = 0, error_code = 0, serverTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                ticket = new { status = b.Ticketed ? 1 : 0, statusmsg = b.Status, lockTime = b.TimeLimit.ToString("yyyy-MM-dd HH:mm:ss"), mobile = b.Phone, email = b.Email, reserve = b.Pnr, bReserve = b.Pnr, isCharter = "1", followNumber = b.No.ToString(), token = Token(b), noTkt = b.Ticketed ? 0 : 1 },
                flights = new { go = new { src_iata = l.From, des_iata = l.To, srcAir = l.From, desAir = l.To, fDate = l.Dep.ToString("yyyy-MM-dd"), fDateEn = l.Dep.ToString("yyyy-MM-dd"), fNumber = l.S.Number, airline = l.Airline, dTime = l.Dep.ToString("HH:mm"), aTime = l.Arr.ToString("HH:mm"), nprice = b.Offer.Price("ADT").ToString() } },
                passengers = b.Pax.Select(p => new { age = p.Type, ageRef = p.Type, serial = p.Ticket, nationalityID = p.NationalCode, nationality = p.Nationality, enName = p.First, enFname = p.Last, sex = p.Gender, dBirth = p.Birth, passport = p.Passport, status = b.Status, statusB = b.Status }),
                factor = new { price = (double)b.Offer.Total, adult = (long)b.Offer.Price("ADT"), child = (long)b.Offer.Price("CHD"), inf = (long)b.Offer.Price("INF"), currency = b.Offer.Currency, tax = (double)b.Offer.TaxTotal },
                cashPay = (double)b.Offer.Total, creditPay = 0.0, currentTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds()
            });
        });
    }
}
