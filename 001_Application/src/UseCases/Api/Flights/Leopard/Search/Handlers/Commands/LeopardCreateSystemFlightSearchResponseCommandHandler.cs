/*
 * Turns a Leopard flight-search result into the system's common FlightSearchResponseDTOModel, so
 * callers get one response shape across providers. The MediatR handler copies the call outcome,
 * request and response metadata, then maps each priced itinerary to a proposal, each
 * origin-destination option to a flight group and each segment to a flight detail. Airline codes
 * pass through the injected flight utilities, which check them against the client's id. The two
 * private helpers format journey durations and build the route string for each proposal. No state
 * survives between calls except the injected utilities.
 */
using Application.Contracts.Application.Utilities.Api;
using Application.DTOs.Api.Flights.Leopard.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.Leopard.Search.Commands;
using MediatR;
using Newtonsoft.Json;

namespace Application.UseCases.Api.Flights.Leopard.Search.Handlers.Commands
{
    /// <summary>
    /// Sent by MediatR for LeopardCreateSystemFlightSearchResponseCommand; it only reshapes data
    /// already fetched and does no I/O of its own.
    /// </summary>
    internal class LeopardCreateSystemFlightSearchResponseCommandHandler : IRequestHandler<LeopardCreateSystemFlightSearchResponseCommand, FlightSearchResponseDTOModel>
    {
        /// <summary>
        /// Every marketing and operating carrier code is passed through this with the client id,
        /// and it also resolves the airline name for each flight group.
        /// </summary>
        private readonly IFlightUtilities _flightUtilities;

        public LeopardCreateSystemFlightSearchResponseCommandHandler(IFlightUtilities flightUtilities)
        {
            _flightUtilities = flightUtilities;
        }

        /// <summary>
        /// Runs synchronously and wraps the result in a completed task. Null itineraries are
        /// filtered out, and FlightProposals stays null when Result or PricedItineraries is null.
        /// Type is 1 only when DirectionInd is 1, otherwise 2. RefundMethod 1 maps to "Online", 2
        /// to "NonRefundable" and any other value to "Offline". Passenger counts come from the fare
        /// breakdown whose PassengerType is 1, 2 or 3 (adult, child, infant) and fall back to 0
        /// when that type is absent. Each pricing row's Tax is the sum of its tax amounts and stays
        /// null when Taxes is null.
        /// </summary>
        public Task<FlightSearchResponseDTOModel> Handle(LeopardCreateSystemFlightSearchResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // Numbering counter for proposals. It is pre-incremented inside the Select, and ToList
            // runs the projection in order, so the first proposal gets "1001", the second "1002"
            // and so on.
            int itemNo = 1000;

            // ErrorMessage joins the provider message and any exception message with a space, then
            // trims, so a missing exception leaves no trailing space. A group's Index and RouteNo
            // are 2 when its first segment is flagged IsReturn, otherwise 1. Origin comes from the
            // first segment and Destination from the last. When an arrival time is missing or not
            // after the departure, departure plus three hours is used instead; a lifted comparison
            // with null is false, so null also takes this path. For example, a 22:00 departure
            // with no arrival shows 01:00 on the next day. NumberOfStops is the segment count
            // minus one.
            var resultModel = new FlightSearchResponseDTOModel
            {
                Successful = inputParams.LeopardSearchResponse.IsSuccess,
                Status = inputParams.LeopardSearchResponse.IsSuccess ? "Successful" : "Failed",
                ErrorCode = inputParams.LeopardSearchResponse.Response.StatusCode.ToString(),
                ErrorMessage = (inputParams.LeopardSearchResponse.Response.Message + " " + inputParams.LeopardSearchResponse.Response.ResponseException?.ExceptionMessage.ToString()).Trim(),
                ProviderId = inputParams.ClientProvider.ProviderId,
                ProviderRequestUrl = inputParams.LeopardSearchResponse.RequestUrl,
                ProviderRequestHeaders = inputParams.LeopardSearchResponse.RequestHeaders,
                ProviderResponseHeaders = inputParams.LeopardSearchResponse.ResponseHeaders,
                ProviderRequest = JsonConvert.SerializeObject(inputParams.LeopardSearchRequest),
                ProviderResponse = inputParams.LeopardSearchResponse.Content,
                ExecTime = inputParams.LeopardSearchResponse.ElapsedMilliseconds,
                FlightProposals = inputParams.LeopardSearchResponse.Response.Result?.PricedItineraries?.Where(c => c != null).Select(flight => new FlightProposalDTOModel
                {
                    Id = Guid.NewGuid().ToString(),                    
                    ProviderReferenceId = inputParams.LeopardSearchResponse.Response.Result.SearchKey + "|" + flight.LeoRefrenceID,                    
                    ProviderId = inputParams.ClientProvider.ProviderId,
                    Type = flight.DirectionInd == 1 ? 1 : 2,
                    ItemNumber = (++itemNo).ToString(),
                    System = inputParams.ClientProvider.ProviderId.ToString(),
                    IsCharter = flight.OriginDestinationOptions.First().FlightSegments.First().IsCharter,
                    ReservationType = "Unknown",
                    RefundMethod = flight.RefundMethod == 1 ? "Online" : (flight.RefundMethod == 2 ? "NonRefundable" : "Offline"),
                    AdultCount = flight.AirItineraryPricingInfo.PtcFareBreakdown.FirstOrDefault(c => c.PassengerTypeQuantity.PassengerType == 1)?.PassengerTypeQuantity.Quantity ?? 0,
                    ChildCount = flight.AirItineraryPricingInfo.PtcFareBreakdown.FirstOrDefault(c => c.PassengerTypeQuantity.PassengerType == 2)?.PassengerTypeQuantity.Quantity ?? 0,
                    InfantCount = flight.AirItineraryPricingInfo.PtcFareBreakdown.FirstOrDefault(c => c.PassengerTypeQuantity.PassengerType == 3)?.PassengerTypeQuantity.Quantity ?? 0,
                    FareType = flight.AirItineraryPricingInfo.FareType.ToString(),
                    AllowedNationalityType = flight.PricedItineraryNationality,
                    Total = 0,
                    TotalRef = flight.AirItineraryPricingInfo.ItinTotalFare.TotalFare,
                    TotalFare = flight.AirItineraryPricingInfo.ItinTotalFare.BaseFare,
                    TotalTax = flight.AirItineraryPricingInfo.ItinTotalFare.TotalTax,
                    TotalSingleAdultFare = 0,
                    TotalSingleAdultFareRef = flight.AirItineraryPricingInfo.PtcFareBreakdown.Where(c => c.PassengerTypeQuantity.PassengerType == 1).First().PassengerFare.TotalFare,
                    Pricing = flight.AirItineraryPricingInfo.PtcFareBreakdown.Select(p => new PricingDTOModel
                    {
                        PaxType = p.PassengerTypeQuantity.PassengerType == 3 ? "Infant" : p.PassengerTypeQuantity.PassengerType == 2 ? "Child" : "Adult",
                        Total = 0,
                        TotalRef = p.PassengerFare.TotalFare,
                        Fare = p.PassengerFare.BaseFare,
                        Tax = p.PassengerFare.Taxes?.Sum(t => t.Amount),
                        PricingMessages = null
                    }).ToList(),
                    Baggages = null,
                    BaggageFreeAllowance = null,
                    Route = GetRoute(flight.OriginDestinationOptions),
                    MarketingCarrier = _flightUtilities.GetValidatedAirlineCode(inputParams.ClientProvider.ClientId, flight.ValidatingAirlineCode),
                    FlightGroups = flight.OriginDestinationOptions?.Select(g => new FlightGroupDTOModel
                    {
                        Index = g.FlightSegments.First().IsReturn ? "2" : "1",
                        InternalId = Guid.NewGuid().ToString(),
                        RouteNo = g.FlightSegments.First().IsReturn ? 2 : 1,
                        Origin = g.FlightSegments.First().DepartureAirportLocationCode,
                        OriginAirportName = null,
                        OriginCity = null,
                        Destination = g.FlightSegments.Last().ArrivalAirportLocationCode,
                        DestinationAirportName = null,
                        DestinationCity = null,
                        AirlineCode = _flightUtilities.GetValidatedAirlineCode(inputParams.ClientProvider.ClientId, g.FlightSegments.First().MarketingAirlineCode),
                        AirlineName = _flightUtilities.GetAirlineName(_flightUtilities.GetValidatedAirlineCode(inputParams.ClientProvider.ClientId, g.FlightSegments.First().MarketingAirlineCode)),
                        Departure = g.FlightSegments.First().DepartureDateTime,
                        DepartureDate = g.FlightSegments.First().DepartureDateTime.ToString("yyyy-MM-dd"),
                        DepartureDay = g.FlightSegments.First().DepartureDateTime.ToString("ddd d MMM"),
                        DepartureTime = g.FlightSegments.First().DepartureDateTime.ToString("HH:mm"),
                        Arrival = g.FlightSegments.Last().ArrivalDateTime > g.FlightSegments.Last().DepartureDateTime ? g.FlightSegments.Last().ArrivalDateTime.Value : g.FlightSegments.Last().DepartureDateTime.AddHours(3),
                        ArrivalDate = g.FlightSegments.Last().ArrivalDateTime > g.FlightSegments.Last().DepartureDateTime ? g.FlightSegments.Last().ArrivalDateTime.Value.ToString("yyyy-MM-dd") : g.FlightSegments.Last().DepartureDateTime.AddHours(3).ToString("yyyy-MM-dd"),
                        ArrivalDay = g.FlightSegments.Last().ArrivalDateTime > g.FlightSegments.Last().DepartureDateTime ? g.FlightSegments.Last().ArrivalDateTime.Value.ToString("ddd d MMM") : g.FlightSegments.Last().DepartureDateTime.AddHours(3).ToString("ddd d MMM"),
                        ArrivalTime = g.FlightSegments.Last().ArrivalDateTime > g.FlightSegments.Last().DepartureDateTime ? g.FlightSegments.Last().ArrivalDateTime.Value.ToString("HH:mm") : g.FlightSegments.Last().DepartureDateTime.AddHours(3).ToString("HH:mm"),
                        NumberOfStops = (g.FlightSegments.Count() - 1).ToString(),
                        TimeOfStop = g.ConnectionTimePerMinute,
                        Duration = g.JourneyDurationPerMinute > 0 ? ConvertMinuteToTime(g.JourneyDurationPerMinute) : "",
                        DurationTotalMinutes = g.JourneyDurationPerMinute,
                        ClassType = g.FlightSegments.First().CabinClassCode?.Trim(),
                        ClassTypeName = g.FlightSegments.First().CabinClassCodeName?.Trim(),
                        Class = g.FlightSegments.First().ResBookDesigCode?.Trim(),
                        Status = g.FlightSegments.First().SeatsRemaining?.Trim(),
                        FlightDetails = g.FlightSegments?.Select(f => new FlightDetailDTOModel
                        {
                            Index = null,
                            Id = null,
                            InternalId = f.DepartureAirportLocationCode + "|" + f.ArrivalAirportLocationCode + "|" + Convert.ToDateTime(f.DepartureDateTime).ToString("yyyyMMddHHmmss") + "|" + f.FlightNumber,
                            Origin = f.DepartureAirportLocationCode,
                            OriginAirportName = null,
                            OriginCity = null,
                            Destination = f.ArrivalAirportLocationCode,
                            DestinationAirportName = null,
                            DestinationCity = null,
                            MarketingCarrier = _flightUtilities.GetValidatedAirlineCode(inputParams.ClientProvider.ClientId, f.MarketingAirlineCode),
                            OperatingCarrier = _flightUtilities.GetValidatedAirlineCode(inputParams.ClientProvider.ClientId, (f.OperatingAirline != null && f.OperatingAirline.Code != null) ? f.OperatingAirline.Code : f.MarketingAirlineCode),
                            FlightNumber = f.FlightNumber?.Trim(),
                            Aircraft = f.OperatingAirline?.Equipment?.Trim(),
                            Class = f.ResBookDesigCode?.Trim(),
                            Baggages = null,

                            DepartureDateTime = f.DepartureDateTime,
                            DepartureDate = f.DepartureDateTime.ToString("yyyy-MM-dd"),
                            DepartureDay = f.DepartureDateTime.ToString("ddd d MMM"),
                            DepartureTime = f.DepartureDateTime.ToString("HH:mm"),
                            DepartureTerminal = null,
                            ArrivalDateTime = f.ArrivalDateTime > f.DepartureDateTime ? f.ArrivalDateTime.Value : f.DepartureDateTime.AddHours(3),
                            ArrivalDate = f.ArrivalDateTime > f.DepartureDateTime ? f.ArrivalDateTime.Value.ToString("yyyy-MM-dd") : f.DepartureDateTime.AddHours(3).ToString("yyyy-MM-dd"),
                            ArrivalDay = f.ArrivalDateTime > f.DepartureDateTime ? f.ArrivalDateTime.Value.ToString("ddd d MMM") : f.DepartureDateTime.AddHours(3).ToString("ddd d MMM"),
                            ArrivalTime = f.ArrivalDateTime > f.DepartureDateTime ? f.ArrivalDateTime.Value.ToString("HH:mm") : f.DepartureDateTime.AddHours(3).ToString("HH:mm"),
                            ArrivalTerminal = null,
                            Duration = f.JourneyDurationPerMinute > 0 ? ConvertMinuteToTime(f.JourneyDurationPerMinute) : f.JourneyDuration,
                            Status = f.SeatsRemaining?.Trim()
                        }).ToList()
                    }).ToList(),
                    GroupKey = null,
                    IsEnabled = true,
                    ProviderCurrency = inputParams.ClientProvider.Provider.Currency.Code,
                    Currency = inputParams.ClientProvider.Client.Currency.Code
                }).ToList()

            };

            // Task.FromResult hands back an already completed task, so awaiting it never yields
            // and the cancellation token is not consulted.
            return Task.FromResult(resultModel);
        }

        /// <summary>
        /// Formats a minute count as hours and minutes by taking TimeSpan's "hh:mm:ss" text and
        /// dropping the seconds. For example, 150 becomes "02:30:00" and then "02:30". Callers only
        /// pass positive values.
        /// </summary>
        private string ConvertMinuteToTime(int minute)
        {
            // From one day upward, TimeSpan adds a day part, so 1500 minutes gives "1.01:00:00"
            // and the result is "1.01:00".
            string durationTime = TimeSpan.FromMinutes(minute).ToString();
            // The last three characters are always ":ss", because whole minutes never produce
            // fractional seconds.
            durationTime = durationTime.Substring(0, durationTime.Length - 3);
            return durationTime;
        }
        /// <summary>
        /// Builds a readable route where segments within a group are joined by "-" and groups are
        /// separated by " | ". Two single-segment groups AAA to BBB and BBB to AAA give "AAA-BBB |
        /// BBB-AAA". A connection AAA to BBB to CCC gives "AAA-BBB-CCC".
        /// </summary>
        private string GetRoute(List<LeopardOriginDestinationOptionDTOModel> originDestinationOptions)
        {
            // Built by repeated string concatenation, which is fine for the handful of groups a
            // single itinerary has.
            string route = "";
            // Groups are taken in list order, so the outbound part appears first only if the
            // provider lists it first.
            foreach (var group in originDestinationOptions)
            {
                // Only the first segment's departure is written; each later point comes from an
                // arrival, so a connecting airport appears once and not twice.
                route += group.FlightSegments.First().DepartureAirportLocationCode + "-";
                foreach (var flight in group.FlightSegments)
                {
                    // Each arrival is appended followed by a dash, so the loop always leaves
                    // exactly one extra "-" at the end of the group.
                    route += flight.ArrivalAirportLocationCode + "-";
                }
                // Drops the trailing "-" just appended. This assumes the group had at least one
                // segment, which the First() call above already requires.
                route = route.Remove(route.Length - 1, 1);
                // Group separator; the copy left after the last group is removed once the loop
                // ends.
                route += " | ";
            }

            // Strips the final " | ". With an empty list the route is still "", so Remove gets a
            // negative index and throws ArgumentOutOfRangeException.
            route = route.Remove(route.Length - 3, 3);

            return route;
        }
    }
}
