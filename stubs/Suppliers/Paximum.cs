// Stands in for the Paximum (TourVisio) web service: authenticationservice/login, productservice/pricesearch, bookingservice begin/set/commit/getreservationdetail.
using Newtonsoft.Json.Linq;

namespace Suppliers;

public static class Paximum
{
    const string Sup = "paximum";
    static int Type(string t) => t == "INF" ? 3 : t == "CHD" ? 2 : 1;
    static object Money(decimal a) => new { Amount = a, Currency = Store.Currency };
    static IResult Reply(object body, int id = 0, string message = "Success", int status = 200) => Http.Json(new
    {
        Header = new { RequestId = Guid.NewGuid().ToString(), Success = id == 0, ResponseTime = DateTime.Now, Messages = new[] { new { Id = id == 0 ? 1 : id, Code = id == 0 ? "Success" : "Error", MessageType = id == 0 ? 2 : 1, Message = message } } },
        Body = body
    }, status);

    static object Place(string code) => new { Country = new { Id = "XX", Name = code }, City = new { Id = code, Name = code }, Airport = new { Id = code, Code = code, Name = code } };
    static object Airline(Leg l) => new { InternationalCode = l.Airline, Id = l.Airline, Name = l.Airline };
    static string Seg(Leg l) => "SG" + l.Id;

    static object Flight(Offer o, int segmentNumber, string groupKey)
    {
        var l = o.Legs[0];
        var dep = new { Country = new { Id = "XX", Name = l.From }, City = new { Id = l.From, Name = l.From }, Airport = new { Id = l.From, Code = l.From, Name = l.From }, Date = l.Dep };
        var arr = new { Country = new { Id = "XX", Name = l.To }, City = new { Id = l.To, Name = l.To }, Airport = new { Id = l.To, Code = l.To, Name = l.To }, Date = l.Arr };
        var cls = new { Type = 1, SegmentId = Seg(l), Name = l.Cabin, Id = l.Class, Code = l.Class };
        var bags = o.Types.Select(t => new { SegmentId = Seg(l), Weight = t == "INF" ? 10 : l.S.Bag, Piece = 1, BaggageType = 1, UnitType = 0, PassengerType = Type(t), Description = "Checked" }).ToList();
        var provider = new { DisplayName = "Paximum", Id = "PXM1", Name = "Paximum" };
        return new
        {
            Provider = 1, Id = o.Id, GroupKey = groupKey,
            Items = new[]
            {
                new
                {
                    SegmentNumber = segmentNumber, FlightNo = l.FlightNo, FlightDate = l.Dep.Date, Airline = Airline(l), MarketingAirline = Airline(l), Duration = l.Minutes, DayChange = (l.Arr.Date - l.Dep.Date).Days,
                    Departure = dep, Arrival = arr, FlightClass = cls, Route = segmentNumber, StopCount = 0, FlightProvider = provider, BaggageInformations = bags, FlightType = 0,
                    Passengers = o.Types.Select(t => new { Type = Type(t), Count = o.Count(t) }),
                    Segments = new[] { new { Id = Seg(l), FlightNo = l.FlightNo, FlightClass = cls, Airline = Airline(l), MarketingAirline = Airline(l), OperatingAirline = Airline(l), Departure = dep, Arrival = arr, Duration = l.Minutes, BaggageInformations = bags, Services = new object[0], Aircraft = l.S.Aircraft } }
                }
            },
            Offers = new[]
            {
                new
                {
                    SegmentNumber = segmentNumber, SingleAdultPrice = Money(o.Price("ADT")), OfferId = o.Id, Route = segmentNumber, GroupKey = groupKey, Provider = 1, FlightProvider = provider,
                    PriceBreakDown = new { Items = o.Types.Select(t => new { PassengerType = Type(t), PassengerCount = o.Count(t), Price = Money(o.Price(t) * o.Count(t)) }) },
                    ServiceFee = Money(0), SeatInfo = new { AvailableSeatCount = l.Free, AvailableSeatCountType = 1 }, FlightClassInformations = new[] { cls }, BaggageInformations = bags,
                    ReservableInfo = new { Reservable = true, OptionDate = DateTime.Now.AddHours(2) },
                    Fees = new
                    {
                        Key = "F", OneWay = new { Items = o.Types.Select(t => new { PassengerType = Type(t), Quantity = o.Count(t), OriginalPrice = 0m, Rate = 0m, Price = 0m, TotalPrice = 0m }), Price = Money(0) },
                        RoundTrip = new { Items = o.Types.Select(t => new { PassengerType = Type(t), Quantity = o.Count(t), OriginalPrice = 0m, Rate = 0m, Price = 0m, TotalPrice = 0m }), Price = Money(0) }
                    },
                    IsPackageOffer = false, HasBrand = false, ExpiresOn = DateTime.Now.AddMinutes(30), Price = Money(o.Total)
                }
            }
        };
    }

    static object ReservationData(Booking b, Offer o) => new
    {
        Travellers = (b?.Pax ?? Enumerable.Range(0, o.Adt + o.Chd + o.Inf).Select(_ => new Pax()).ToList()).Select((p, i) => new
        {
            TravellerId = (i + 1).ToString(), PassengerType = Type(p.Type), Type = Type(p.Type), Name = p.First, Surname = p.Last, IsLeader = i == 0, BirthDate = Store.Date(p.Birth),
            Nationality = new { TwoLetterCode = p.Nationality }, IdentityNumber = p.NationalCode, PassportInfo = new { Serial = "", Number = p.Passport, ExpireDate = DateTime.Now.AddYears(5) },
            Services = p.Ticket == null ? new object[0] : new object[] { new { Id = "1", Type = 1, PassengerType = Type(p.Type), Price = Money(o.Price(p.Type)), TicketNo = p.Ticket } },
            OrderNumber = i + 1, RequiredFields = new[] { "Name", "Surname", "BirthDate", "PassportInfo" }, Status = 1
        }),
        ReservationInfo = new
        {
            BookingNumber = b?.Pnr, AgencyReservationNumber = b?.Pnr, BeginDate = o.Legs[0].Dep, EndDate = o.Legs.Last().Arr, Note = "", SalePrice = Money(o.Total), TotalPrice = Money(o.Total),
            PriceToPay = Money(o.Total), AgencyDiscount = 0m, ReservationStatus = b == null ? 0 : b.Ticketed ? 1 : 2, ConfirmationStatus = b?.Ticketed == true ? 1 : 0, PaymentStatus = b?.Ticketed == true ? 1 : 0,
            ReservableInfo = new { Reservable = true }, PaymentFrom = 0, CreateDate = b?.Created ?? DateTime.Now
        },
        Services = new[] { new { Id = "1", MainServiceId = "1", OrderNumber = 1, IsMainService = true, IsRefundable = false, Bundle = false, ConfirmationStatus = 1, ServiceStatus = 1, Adult = o.Adt, Child = o.Chd, Infant = o.Inf, Price = Money(o.Total), PnrNo = b?.Pnr } }
    };

    static async Task<JObject> Authorized(HttpContext c) => Store.ValidBearer(Sup, c) ? await Http.Body(c) : null;

    public static void Map(RouteGroupBuilder g)
    {
        g.Any("/authenticationservice/login", async c =>
        {
            var r = await Http.Body(c);
            return Store.ValidLogin(Sup, r.S("User"), r.S("Password"))
                ? Reply(new { Token = Store.NewToken(Sup), ExpiresOn = DateTime.Now.AddHours(12), TokenId = Store.Next() })
                : Reply(null, 401, "Invalid agency, user or password", 401);
        });

        g.Any("/productservice/pricesearch", async c =>
        {
            var r = await Authorized(c);
            if (r == null) return Reply(null, 401, "Unauthorized", 401);
            int n(int t) => r["Passengers"]?.FirstOrDefault(p => p.I("Type") == t)?.I("Count") ?? 0;
            string from = r.S("DepartureLocations[0].Id"), to = r.S("ArrivalLocations[0].Id");
            var date = Store.Date(r.S("CheckIn")).Date;
            bool round = r.S("ServiceTypes[0]") == "2";
            var key = date.ToString("yyyyMMdd");
            var flights = Store.Search(Sup, new[] { (from, to, date) }, n(1), n(2), n(3)).Select(o => Flight(o, 1, key)).ToList();
            if (round) flights.AddRange(Store.Search(Sup, new[] { (to, from, date.AddDays(r.I("Night"))) }, n(1), n(2), n(3)).Select(o => Flight(o, 2, key)));
            return Reply(new { SearchId = Guid.NewGuid().ToString(), ExpiresOn = DateTime.Now.AddMinutes(30), Flights = flights, Details = new { flightResponseListType = 2, enablePaging = false } });
        });

        g.Any("/bookingservice/begintransaction", async c =>
        {
            var r = await Authorized(c);
            if (r == null) return Reply(null, 401, "Unauthorized", 401);
            var parts = r["OfferIds"]?.Select(x => Store.Offer(Sup, (string)x)).ToList();
            if (parts == null || parts.Count == 0 || parts.Any(p => p == null)) return Reply(null, 404, "Offer not found");
            // The transaction prices the offer's flights at their fares of now, not of the search.
            var o = Store.OfferFor(Sup, parts.SelectMany(p => p.Legs).Select(l => Leg.ById(l.Id)), parts[0].Adt, parts[0].Chd, parts[0].Inf);
            if (o.Legs.Any(l => l.Free < o.Seated)) return Reply(null, 410, "No seats available");
            return Reply(new { TransactionId = o.Id, ExpiresOn = DateTime.Now.AddMinutes(20), ReservationData = ReservationData(null, o), Status = 0, TransactionType = 1 });
        });

        g.Any("/bookingservice/setreservationinfo", async c =>
        {
            var r = await Authorized(c);
            if (r == null) return Reply(null, 401, "Unauthorized", 401);
            var o = Store.Offer(Sup, r.S("TransactionId"));
            if (o == null) return Reply(null, 404, "Transaction not found");
            var pax = r["Travellers"]?.Select(t => new Pax
            {
                Type = t.I("Type") == 3 ? "INF" : t.I("Type") == 2 ? "CHD" : "ADT", First = t.S("Name"), Last = t.S("Surname"), Gender = t.I("Gender") == 1 ? "Female" : "Male", Birth = t.S("BirthDate"),
                Nationality = t.S("Nationality.TwoLetterCode"), NationalCode = t.S("IdentityNumber"), Passport = (t.S("PassportInfo.Serial") ?? "") + t.S("PassportInfo.Number")
            }).ToList();
            var b = Store.Hold(Sup, o, pax);
            if (b == null) return Reply(null, 410, "No seats available");
            b.Email = r.S("Travellers[0].Address.Email");
            return Reply(new { TransactionId = o.Id, ExpiresOn = b.TimeLimit, ReservationData = ReservationData(b, o), Status = 1, TransactionType = 1 });
        });

        g.Any("/bookingservice/committransaction", async c =>
        {
            var r = await Authorized(c);
            if (r == null) return Reply(null, 401, "Unauthorized", 401);
            var b = Store.Booking(Sup, r.S("TransactionId"));
            if (!Store.Issue(b)) return Reply(null, 404, "Transaction not found or cancelled");
            return Reply(new { TransactionId = b.Offer.Id, ReservationNumber = b.No.ToString(), EncryptedReservationNumber = b.Key, ReservationData = ReservationData(b, b.Offer) });
        });

        g.Any("/bookingservice/getreservationdetail", async c =>
        {
            var r = await Authorized(c);
            if (r == null) return Reply(null, 401, "Unauthorized", 401);
            var b = Store.Booking(Sup, r.S("ReservationNumber"));
            return b == null ? Reply(null, 404, "Reservation not found") : Reply(new { ReservationNumber = b.No.ToString(), ReservationData = ReservationData(b, b.Offer) });
        });
    }
}
