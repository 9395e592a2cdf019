// Stands in for the Leopard web service: identity/get-token, flight search, revalidate, reserve, issue, ticket.
using Newtonsoft.Json.Linq;

namespace Suppliers;

public static class Leopard
{
    const string Sup = "leopard";
    static int Type(string t) => t == "INF" ? 3 : t == "CHD" ? 2 : 1;
    static IResult Reply(object result, int code = 200, string message = "Success", int status = 200) => Http.Json(new
    {
        StatusCode = code, Message = message, Result = result,
        ResponseException = code == 200 ? null : new { IsError = true, ExceptionMessage = message, Details = (object)null, ReferenceErrorCode = (object)null, ValidationErrors = (object)null }
    }, status);

    static object Itinerary(Offer o) => new
    {
        IsCache = false, IsPassportMandatory = true, IsPassportIssueDateMandatory = false, DirectionInd = o.Legs.Count == 1 ? 1 : 2, RefundMethod = 1,
        ValidatingAirlineCode = o.Legs[0].Airline, LeoRefrenceID = o.Id, ProviderOwner = "Leopard", FareSourceCode = o.Id, PricedItineraryNationality = 0,
        AirItineraryPricingInfo = new
        {
            FareType = 1,
            ItinTotalFare = new { BaseFare = o.BaseTotal, TotalFare = o.Total, TotalTax = o.TaxTotal, Currency = o.Currency },
            PtcFareBreakdown = o.Types.Select(t => new
            {
                PassengerTypeQuantity = new { PassengerType = Type(t), Quantity = o.Count(t) },
                PassengerFare = new { BaseFare = o.Fare(t), TotalFare = o.Price(t), Taxes = new[] { new { Name = "YQ", Amount = o.Tax(t), Currency = o.Currency } }, Currency = o.Currency }
            }),
            FareInfoes = new string[0]
        },
        OriginDestinationOptions = o.Legs.Select((l, i) => new
        {
            JourneyDurationPerMinute = l.Minutes, ConnectionTimePerMinute = 0,
            FlightSegments = new[]
            {
                new
                {
                    DepartureDateTime = l.Dep, ArrivalDateTime = l.Arr, StopQuantity = 0, FlightNumber = l.S.Number, ResBookDesigCode = l.Class, JourneyDuration = l.Duration,
                    JourneyDurationPerMinute = l.Minutes, ConnectionTimePerMinute = 0, DepartureAirportLocationCode = l.From, ArrivalAirportLocationCode = l.To,
                    MarketingAirlineCode = l.Airline, CabinClassCode = l.Class, CabinClassCodeName = l.Cabin,
                    OperatingAirline = new { Code = l.Airline, FlightNumber = l.S.Number, Equipment = l.S.Aircraft },
                    SeatsRemaining = l.Free.ToString(), IsCharter = false, IsReturn = i > 0, Baggages = (object)null
                }
            }
        })
    };

    static object Booked(Booking b) => new
    {
        LeoRefrenceID = b.Offer.Id, Refrence = b.Pnr, Pnr = new[] { b.Pnr }, TktTimeLimit = b.TimeLimit, PriceChange = false,
        AdultCount = b.Offer.Adt, ChildCount = b.Offer.Chd, InfantCount = b.Offer.Inf
    };

    static async Task<JObject> Authorized(HttpContext c) => Store.ValidBearer(Sup, c) ? await Http.Body(c) : null;

    public static void Map(RouteGroupBuilder g)
    {
        g.Any("/identity/get-token", async c =>
        {
            var r = await Http.Body(c);
            return Store.ValidLogin(Sup, r.S("Email"), r.S("Password"))
                ? Http.Json(new { Succeeded = true, Data = new { JWToken = Store.NewToken(Sup) } })
                : Http.Json(new { Succeeded = false, Data = (object)null, Message = "Invalid email or password" }, 401);
        });

        g.Any("/flight/search", async c =>
        {
            var r = await Authorized(c);
            if (r == null) return Reply(null, 401, "Unauthorized", 401);
            var offers = Store.Search(Sup, r["FlightSteps"].Select(s => (s.S("OriginCode"), s.S("DestinationCode"), Store.Date(s.S("DepartureDate")).Date)), r.I("SearchedPassenger.Adt"), r.I("SearchedPassenger.Chd"), r.I("SearchedPassenger.Inf"));
            var result = new { SearchKey = Guid.NewGuid().ToString(), PricedItineraries = offers.Select(Itinerary) };
            return offers.Count == 0 ? Reply(result, 1019, "Reject-NoFlight") : Reply(result);
        });

        g.Any("/flight/revalidate", async c =>
        {
            var r = await Authorized(c);
            if (r == null) return Reply(null, 401, "Unauthorized", 401);
            var o = Store.Offer(Sup, r.S("LeoRefrenceID"));
            return o == null ? Reply(new { SearchKey = r.S("SearchKey"), PricedItinerary = (object)null }, 404, "Itinerary not found") : Reply(new { SearchKey = r.S("SearchKey"), PricedItinerary = Itinerary(o) });
        });

        g.Any("/flight/reserve", async c =>
        {
            var r = await Authorized(c);
            if (r == null) return Reply(null, 401, "Unauthorized", 401);
            var o = Store.Offer(Sup, r.S("LeoRefrenceID"));
            if (o == null) return Reply(null, 404, "Itinerary not found");
            var pax = r["TravelerInfo"]?["AirTravelers"]?.Select(t => new Pax
            {
                Type = t.I("PassengerType") == 3 ? "INF" : t.I("PassengerType") == 2 ? "CHD" : "ADT", First = t.S("PassengerName.PassengerFirstName"), Last = t.S("PassengerName.PassengerLastName"),
                Gender = t.I("Gender") == 2 ? "Female" : "Male", Birth = t.S("DateOfBirth"), Passport = t.S("Passport.PassportNumber"), Nationality = t.S("Nationality"), NationalCode = t.S("NationalId")
            }).ToList();
            var b = Store.Hold(Sup, o, pax);
            if (b == null) return Reply(null, 410, "No seats available");
            b.Email = r.S("TravelerInfo.Email"); b.Phone = r.S("TravelerInfo.Mobile");
            return Reply(Booked(b));
        });

        g.Any("/flight/issue", async c =>
        {
            var r = await Authorized(c);
            if (r == null) return Reply(null, 401, "Unauthorized", 401);
            var b = Store.Booking(Sup, r.S("LeoRefrenceID"));
            return Store.Issue(b) ? Reply(Booked(b)) : Reply(null, 404, "Reservation not found or cancelled");
        });

        g.Any("/flight/ticket", async c =>
        {
            var r = await Authorized(c);
            if (r == null) return Reply(null, 401, "Unauthorized", 401);
            var b = Store.Booking(Sup, r.S("LeoRefrenceID"));
            if (b == null) return Reply(null, 404, "Reservation not found");
            return Reply(new
            {
                LeoRefrenceID = b.Offer.Id, RefundMethod = 1, ValidatingAirlineCode = b.Offer.Legs[0].Airline, DirectionInd = b.Offer.Legs.Count == 1 ? 1 : 2,
                TravelItinerary = new
                {
                    ItineraryInfo = new
                    {
                        CustomerInfoes = b.Pax.Select(p => new
                        {
                            Customer = new { Gender = p.Gender?.ToUpper().StartsWith("F") == true ? 2 : 1, PassengerType = Type(p.Type), PassportNumber = p.Passport, Nationality = p.Nationality, PaxName = new { PassengerFirstName = p.First, PassengerLastName = p.Last, PassengerTitle = p.Title } },
                            ETicketNumbers = p.Ticket == null ? new object[0] : new object[] { new { ETicketNumber = p.Ticket, ETicketStatus = 1, IsRefunded = false, AirlinePnr = b.Pnr } }
                        }),
                        ReservationItems = b.Offer.Legs.Select(l => new { AirEquipmentType = l.S.Aircraft, AirlinePnr = b.Pnr, XSX = false, ArrivalAirportLocationCode = l.To, ArrivalDateTime = l.Arr, DepartureAirportLocationCode = l.From, DepartureDateTime = l.Dep, FlightNumber = l.S.Number, MarketingAirlineCode = l.Airline })
                    }
                }
            });
        });
    }
}
