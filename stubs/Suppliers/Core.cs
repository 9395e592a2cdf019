// Stands in for the flight suppliers' shared inventory: schedule, seats, offers, bookings, tokens and ticket numbers.
using System.Collections.Concurrent;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Suppliers;

public class ScheduleEntry
{
    public string From, To, Airline, Number, Dep, Aircraft, Class;
    public int[] Days;
    public int Minutes, Seats, Bag, StepSeats;
    public decimal Fare, Tax, FareStep;
}

public class Leg
{
    static readonly DateTime Epoch = new(2020, 1, 1);
    public int Id;
    public ScheduleEntry S;
    public DateTime Dep, Arr;
    public decimal Base;
    public string From => S.From;
    public string To => S.To;
    public string Airline => S.Airline;
    public string FlightNo => S.Airline + S.Number;
    public string Class => S.Class;
    public string Cabin => "CDJ".Contains(S.Class) ? "Business" : "Economy";
    public int Minutes => S.Minutes;
    public string Duration => $"{S.Minutes / 60:00}:{S.Minutes % 60:00}";
    public int Free => S.Seats - Store.Sold.GetValueOrDefault(Id);
    public decimal Fare(string t) => t == "INF" ? Math.Round(Base * 0.1m, 2) : t == "CHD" ? Math.Round(Base * 0.75m, 2) : Base;
    public decimal Tax(string t) => t == "INF" ? 0 : S.Tax;

    public static Leg Make(int index, DateTime day)
    {
        var s = Store.Schedule[index];
        var dep = day.Date + TimeSpan.Parse(s.Dep);
        var l = new Leg { Id = (index + 1) * 100000 + (day.Date - Epoch).Days, S = s, Dep = dep, Arr = dep.AddMinutes(s.Minutes) };
        // The fare the leg is priced at now: it climbs one FareStep for every StepSeats seats sold.
        l.Base = s.Fare + (s.StepSeats > 0 ? s.FareStep * (Store.Sold.GetValueOrDefault(l.Id) / s.StepSeats) : 0);
        return l;
    }
    public static Leg ById(int id)
    {
        var l = id < 100000 || id / 100000 > Store.Schedule.Count ? null : Make(id / 100000 - 1, Epoch.AddDays(id % 100000));
        return l != null && l.S.Days.Contains((int)l.Dep.DayOfWeek) ? l : null;
    }
    public static Leg ById(string id) => int.TryParse(id, out var i) ? ById(i) : null;
}

public class Offer
{
    public string Id = Guid.NewGuid().ToString();
    public int No;
    public string Supplier;
    public List<Leg> Legs;
    public int Adt, Chd, Inf;
    public IEnumerable<string> Types => new[] { "ADT", "CHD", "INF" }.Where(t => Count(t) > 0);
    public int Count(string t) => t == "ADT" ? Adt : t == "CHD" ? Chd : t == "INF" ? Inf : 0;
    public int Seated => Adt + Chd;
    public decimal Fare(string t) => Legs.Sum(l => l.Fare(t));
    public decimal Tax(string t) => Legs.Sum(l => l.Tax(t));
    public decimal Price(string t) => Fare(t) + Tax(t);
    public decimal BaseTotal => Types.Sum(t => Fare(t) * Count(t));
    public decimal TaxTotal => Types.Sum(t => Tax(t) * Count(t));
    public decimal Total => BaseTotal + TaxTotal;
    public string Currency => Store.Currency;
}

public class Pax
{
    public string First, Last, Type = "ADT", Gender = "Male", Birth, Passport, Nationality, NationalCode, Ticket;
    public string Title => Type == "ADT" ? (Gender?.ToUpper().StartsWith("F") == true ? "MRS" : "MR") : Type == "CHD" ? "CHD" : "INF";
}

public class Booking
{
    public int No;
    public string Pnr, Supplier, Status = "Held", Key = Guid.NewGuid().ToString();
    public Offer Offer;
    public List<Pax> Pax = new();
    public DateTime Created = DateTime.Now, TimeLimit = DateTime.Now.AddHours(2);
    public string Email, Phone;
    public bool Ticketed => Status == "Ticketed";
}

public static class Store
{
    public static List<ScheduleEntry> Schedule = new();
    public static string Currency = "USD";
    public static IConfiguration Config;
    public static readonly ConcurrentDictionary<int, int> Sold = new();
    public static readonly ConcurrentDictionary<string, Offer> Offers = new();
    public static readonly ConcurrentDictionary<string, Booking> Bookings = new();
    static readonly ConcurrentDictionary<string, string> Tokens = new();
    static readonly Random Rnd = new();
    static int seq = 1000;
    static readonly object Gate = new();

    public static void Load(IConfiguration config, string contentRoot)
    {
        Config = config;
        var file = Path.Combine(contentRoot, config["ScheduleFile"] ?? "schedule.json");
        if (!File.Exists(file)) file = Path.Combine(AppContext.BaseDirectory, config["ScheduleFile"] ?? "schedule.json");
        var j = JObject.Parse(File.ReadAllText(file));
        Currency = (string)j["currency"] ?? "USD";
        Schedule = j["flights"].ToObject<List<ScheduleEntry>>();
    }

    public static int Next() => Interlocked.Increment(ref seq);

    public static List<Leg> Find(string from, string to, DateTime date, int seats) =>
        Schedule.Select((s, i) => (s, i))
            .Where(x => Same(x.s.From, from) && Same(x.s.To, to) && x.s.Days.Contains((int)date.DayOfWeek))
            .Select(x => Leg.Make(x.i, date)).Where(l => l.Free >= seats).ToList();

    static bool Same(string code, string asked) => asked != null && (code == asked.ToUpper() || (asked.ToUpper() == "THR" && code == "IKA") || (asked.ToUpper() == "IKA" && code == "THR"));

    // One offer per combination of direction legs (outbound x return ...).
    public static List<Offer> Search(string supplier, IEnumerable<(string from, string to, DateTime date)> directions, int adt, int chd, int inf)
    {
        var combos = new List<List<Leg>> { new() };
        foreach (var d in directions)
        {
            var legs = Find(d.from, d.to, d.date, adt + chd);
            combos = combos.SelectMany(c => legs.Select(l => c.Append(l).ToList())).ToList();
        }
        return combos.Where(c => c.Count > 0).Select(c => Keep(new Offer { Supplier = supplier, Legs = c, Adt = adt, Chd = chd, Inf = inf })).ToList();
    }

    public static Offer Keep(Offer o) { o.No = Next(); Offers[o.Id] = o; Offers[supKey(o.Supplier, o.No.ToString())] = o; return o; }
    public static Offer Offer(string supplier, string id) => id == null ? null : Offers.TryGetValue(id, out var o) && o.Supplier == supplier ? o : Offers.GetValueOrDefault(supKey(supplier, id));

    // Offer rebuilt from explicit leg ids (for suppliers whose book request names the flights, not an offer).
    public static Offer OfferFor(string supplier, IEnumerable<Leg> legs, int adt, int chd, int inf)
    {
        var l = legs.ToList();
        return l.Count == 0 || l.Any(x => x == null) ? null : Keep(new Offer { Supplier = supplier, Legs = l, Adt = adt, Chd = chd, Inf = inf });
    }

    // Holds seats and returns the booking, or null when the seats are gone.
    public static Booking Hold(string supplier, Offer offer, List<Pax> pax)
    {
        if (offer == null || pax == null || pax.Count == 0) return null;
        lock (Gate)
        {
            int seated = pax.Count(p => p.Type != "INF");
            if (offer.Legs.Any(l => l.Free < seated)) return null;
            foreach (var l in offer.Legs) Sold.AddOrUpdate(l.Id, seated, (_, v) => v + seated);
            var b = new Booking { No = Next(), Pnr = NewPnr(), Supplier = supplier, Offer = offer, Pax = pax };
            Bookings[supKey(supplier, b.Pnr)] = b;
            Bookings[supKey(supplier, b.No.ToString())] = b;
            Bookings[supKey(supplier, b.Key.ToUpper())] = b;
            Bookings[supKey(supplier, offer.Id.ToUpper())] = b;
            return b;
        }
    }

    public static void Alias(string supplier, string key, Booking b) => Bookings[supKey(supplier, key.Trim().ToUpper())] = b;

    public static Booking Booking(string supplier, string reference) => reference == null ? null : Bookings.GetValueOrDefault(supKey(supplier, reference.Trim().ToUpper()));

    public static bool Issue(Booking b)
    {
        lock (Gate)
        {
            if (b == null || b.Status == "Cancelled") return false;
            if (b.Status == "Ticketed") return true;
            var prefix = b.Offer.Legs[0].Airline switch { "TK" => "235", "IR" => "096", "W5" => "537", "EK" => "176", _ => "999" };
            foreach (var p in b.Pax) p.Ticket = prefix + Rnd.NextInt64(1000000000L, 9999999999L);
            b.Status = "Ticketed";
            return true;
        }
    }

    public static bool Cancel(Booking b)
    {
        lock (Gate)
        {
            if (b == null || b.Status == "Cancelled") return false;
            int seated = b.Pax.Count(p => p.Type != "INF");
            foreach (var l in b.Offer.Legs) Sold.AddOrUpdate(l.Id, 0, (_, v) => Math.Max(0, v - seated));
            b.Status = "Cancelled";
            return true;
        }
    }

    static string supKey(string supplier, string key) => supplier + "|" + key;

    static string NewPnr()
    {
        const string chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        lock (Rnd) return new string(Enumerable.Range(0, 6).Select(_ => chars[Rnd.Next(chars.Length)]).ToArray());
    }

    // Tokens: issued by a supplier's login, or the fixed key configured for suppliers that hand out keys by hand.
    public static string NewToken(string supplier) { var t = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N"); Tokens[t] = supplier; return t; }
    public static bool ValidToken(string supplier, string token) =>
        !string.IsNullOrEmpty(token) && (Tokens.TryGetValue(token, out var s) && s == supplier || token == Config[$"Accounts:{supplier}:Key"]);
    public static bool ValidBearer(string supplier, HttpContext c) => ValidToken(supplier, c.Request.Headers.Authorization.ToString().Replace("Bearer ", "").Trim());
    public static bool ValidLogin(string supplier, string user, string password) =>
        user != null && user == Config[$"Accounts:{supplier}:User"] && password == Config[$"Accounts:{supplier}:Password"];

    public static string PaxType(string t)
    {
        t = (t ?? "").Trim().ToUpper();
        return t.StartsWith("C") ? "CHD" : t.StartsWith("I") ? "INF" : "ADT";
    }

    public static DateTime Date(string s) => DateTime.TryParse(s, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var d) ? d : DateTime.MinValue;
}

public static class Http
{
    static readonly JsonSerializerSettings Settings = new() { NullValueHandling = NullValueHandling.Include, DateFormatString = "yyyy-MM-ddTHH:mm:ss" };

    public static IResult Json(object o, int status = 200) => Results.Content(JsonConvert.SerializeObject(o, Settings), "application/json", null, status);

    // The request as one JObject: the JSON body, else form fields, plus query parameters.
    public static async Task<JObject> Body(HttpContext c)
    {
        JObject j = null;
        if (c.Request.HasFormContentType)
        {
            var form = await c.Request.ReadFormAsync();
            j = new JObject(form.Select(f => new JProperty(f.Key, f.Value.ToString())));
        }
        else
        {
            var text = await new StreamReader(c.Request.Body).ReadToEndAsync();
            try
            {
                j = string.IsNullOrWhiteSpace(text) ? null
                    : text.TrimStart().StartsWith("<") ? JsonConvert.DeserializeObject<JObject>(JsonConvert.SerializeXNode(System.Xml.Linq.XDocument.Parse(text).Root, Formatting.None, true), new JsonSerializerSettings { DateParseHandling = DateParseHandling.None })
                    : JsonConvert.DeserializeObject<JToken>(text, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }) as JObject;
            }
            catch (Exception e) when (e is JsonException || e is System.Xml.XmlException) { }
        }
        j ??= new JObject();
        foreach (var q in c.Request.Query) if (!j.ContainsKey(q.Key)) j[q.Key] = q.Value.ToString();
        return j;
    }

    public static string S(this JToken j, string path) => (string)j?.SelectToken(path);
    public static int I(this JToken j, string path) => int.TryParse(j.S(path), out var i) ? i : 0;

    // Any verb: the clients' transport decides GET or POST.
    public static void Any(this RouteGroupBuilder g, string path, Func<HttpContext, Task<IResult>> handler) =>
        g.MapMethods(path, new[] { "GET", "POST", "PUT" }, handler);
}
