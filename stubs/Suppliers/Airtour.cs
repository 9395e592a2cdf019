// Stands in for the Airtour (OTA-style) web service: Air_Available, Air_Book, Air_Issue, Air_Read, Air_Cancel.
using Newtonsoft.Json.Linq;

namespace Suppliers;

public static class Airtour
{
    const string Sup = "airtour";
    static string Code(string t) => t == "ADT" ? "ADL" : t;
    static object Fare(decimal a) => new { Amount = a, CurrencyCode = Store.Currency, DecimalPlaces = 2 };
    static object Fail(string code, string msg) => new { Success = false, Message = msg, Error = new { Code = code, Message = msg } };
    static bool Pos(JObject r) => Store.ValidLogin(Sup, r.S("POS.Username"), r.S("POS.Password"));

    public static void Map(RouteGroupBuilder g)
    {
        g.Any("/Air_Available", async c =>
        {
            var r = await Http.Body(c);
            if (!Pos(r)) return Http.Json(Fail("401", "Invalid username or password"));
            int n(string code) => r["TravelerInfoSummary"]?["AirTravelerAvail"]?.FirstOrDefault(a => a.S("Code")?.ToUpper() == code)?.I("Quantity") ?? 0;
            var dirs = r["OriginDestinationInformation"].Select(o => (o.S("OriginLocation.LocationCode"), o.S("DestinationLocation.LocationCode"), Store.Date(o.S("DepartureDateTime")).Date));
            var offers = Store.Search(Sup, dirs, n("ADL"), n("CHD"), n("INF"));
            return Http.Json(new
            {
                Success = true, HasMoreResult = false, Version = 1, Message = (string)null,
                PricedItineraries = new
                {
                    PricedItinerary = offers.Select(o => new
                    {
                        SequenceNumber = o.No, Currency = o.Currency, ProviderType = "Airtour",
                        AirItinerary = new { OriginDestinationOptions = Options(o) },
                        AirItineraryPricingInfo = new
                        {
                            ItinTotalFare = new { BaseFare = Fare(o.BaseTotal), MarkupFare = Fare(0), TotalFare = Fare(o.Total) },
                            PTC_FareBreakdowns = Breakdowns(o)
                        }
                    })
                }
            });
        });

        g.Any("/Air_Book", async c =>
        {
            var r = await Http.Body(c);
            if (!Pos(r)) return Http.Json(Fail("401", "Invalid username or password"));
            var pax = r["TravelerInfo"].Select(t => new Pax
            {
                First = t.S("PersonName.GivenName"), Last = t.S("PersonName.Surname"), Type = Store.PaxType(t.S("PassengerTypeCode")),
                Gender = t.S("Gender"), Birth = t.S("BirthDate"), Passport = t.S("Document.DocID"), Nationality = t.S("Document.Nationality")
            }).ToList();
            var legs = r.SelectTokens("AirItinerary.OriginDestinationOptions[*].FlightSegment[*].BookingClassAvails[0].RPH").Select(x => Leg.ById((string)x));
            var offer = Store.OfferFor(Sup, legs, pax.Count(p => p.Type == "ADT"), pax.Count(p => p.Type == "CHD"), pax.Count(p => p.Type == "INF"));
            if (offer == null) return Http.Json(Fail("FM404", "Flight not found"));
            var b = Store.Hold(Sup, offer, pax);
            return b == null ? Http.Json(Fail("FM410", "No seats available")) : Http.Json(Reply(b));
        });

        g.Any("/Air_Issue", async c =>
        {
            var r = await Http.Body(c);
            if (!Pos(r)) return Http.Json(Fail("401", "Invalid username or password"));
            var b = Store.Booking(Sup, r.S("OTA_DemandTicketRQ.PNR"));
            return Store.Issue(b) ? Http.Json(Reply(b)) : Http.Json(Fail("FM404", "Reservation not found or cancelled"));
        });

        g.Any("/Air_Read", async c =>
        {
            var r = await Http.Body(c);
            if (!Pos(r)) return Http.Json(Fail("401", "Invalid username or password"));
            var b = Store.Booking(Sup, r.S("PNR"));
            return b == null ? Http.Json(Fail("FM404", "Reservation not found")) : Http.Json(Reply(b));
        });

        g.Any("/Air_Cancel", async c =>
        {
            var r = await Http.Body(c);
            if (!Pos(r)) return Http.Json(Fail("401", "Invalid username or password"));
            var b = Store.Booking(Sup, r.S("PNR"));
            bool ok = Store.Cancel(b);
            return Http.Json(new
            {
                Success = ok, PNR = b?.Pnr, CancellationDate = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"),
                StatusCode = ok ? "CANCELLED" : "FAILED", StatusMessage = ok ? "Cancelled" : "Reservation not found or already cancelled",
                Message = ok ? null : "Cancel failed", TicketNumber = b?.Pax.FirstOrDefault()?.Ticket
            });
        });
    }

    static IEnumerable<object> Options(Offer o) => o.Legs.Select((l, i) => new
    {
        DirectionId = i, RefNumber = (i + 1).ToString(), ElapsedTime = l.Minutes, CabinClass = l.Cabin,
        FlightSegment = new[]
        {
            new
            {
                DepartureAirport = new { LocationCode = l.From, Terminal = l.From },
                ArrivalAirport = new { LocationCode = l.To, Terminal = l.To },
                OperatingAirline = new { Code = l.Airline }, MarketingAirline = new { Code = l.Airline },
                Equipment = new { AirEquipType = l.S.Aircraft },
                BookingClassAvails = new[] { new { ResBookDesigCode = l.Class, ResBookDesigQuantity = l.Free, RPH = l.Id.ToString(), ResBookDesigCabinCode = l.Class, AvailablePTC = (object)null, FareBasis = (object)null } },
                DepartureDateTime = l.Dep.ToString("yyyy-MM-ddTHH:mm:ss"), ArrivalDateTime = l.Arr.ToString("yyyy-MM-ddTHH:mm:ss"),
                DepartureDate = l.Dep.ToString("yyyy-MM-dd"), DepartureTime = l.Dep.ToString("HH:mm"),
                ArrivalDate = l.Arr.ToString("yyyy-MM-dd"), ArrivalTime = l.Arr.ToString("HH:mm"),
                FlightDuration = l.Duration, FlightNumber = l.S.Number, ResBookDesigCode = l.Class, RPH = l.Id.ToString(),
                FreeBaggages = o.Types.Select(t => new { PassengerType = Code(t), Quantity = t == "INF" ? "10" : l.S.Bag.ToString(), Unit = "KG" })
            }
        }
    });

    static IEnumerable<object> Breakdowns(Offer o) => o.Types.Select((t, i) => new
    {
        PassengerTypeQuantity = new { Code = Code(t), Quantity = o.Count(t) },
        FareBasisCode = new { FareBasisCode = o.Legs[0].Class + "OW" },
        PassengerFare = new { BaseFare = Fare(o.Fare(t)), MarkupFare = Fare(0), Taxes = new { Tax = new[] { new { Name = "YQ", Amount = o.Tax(t) } } }, Fees = 0, TotalFare = Fare(o.Price(t)) },
        TravelerRefNumber = new { RPH = (i + 1).ToString() },
        PricingSource = "Published"
    });

    static object Reply(Booking b) => new
    {
        Success = true, Message = (string)null, Error = (object)null, Version = 1, PriceChange = false,
        AirReservation = new
        {
            AirItinerary = new { OriginDestinationOptions = Options(b.Offer) },
            PriceInfo = new { ItinTotalFare = new { BaseFare = Fare(b.Offer.BaseTotal), TotalFare = Fare(b.Offer.Total) }, PTC_FareBreakDowns = Breakdowns(b.Offer) },
            TravelerInfo = b.Pax.Select((p, i) => new
            {
                PersonName = new { GivenName = p.First, Surname = p.Last, NameTitle = p.Title },
                Document = new { DocType = "P", DocID = p.Passport, Nationality = p.Nationality },
                TravelerRefNumber = new { RPH = (i + 1).ToString() },
                BirthDate = p.Birth, PassengerTypeCode = Code(p.Type), Gender = p.Gender,
                ETicketInfos = p.Ticket == null ? null : b.Offer.Legs.Select((l, k) => new { CouponNo = k + 1, ETicketNo = p.Ticket, FlightSegmentCode = l.From + l.To, FlightSegmentRPH = l.Id.ToString(), Status = "OPEN", UsedStatus = "OK", TicketStatus = "TICKETED" })
            }),
            Ticketing = b.Ticketed ? "Ticketed" : null,
            BookingReferenceID = new { Id = b.Pnr, Type = 14, Timelimit = b.TimeLimit }
        }
    };
}
