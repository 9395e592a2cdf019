/*
 * Converts an Airtour air-availability result into the system's provider-neutral flight search
 * response. Handle reads the provider response, the original request and the client-provider
 * record from one command and projects each priced itinerary into a proposal, then nests direction
 * groups and per-segment details. Two private helpers produce values the projection needs: a
 * flattened baggage list for each proposal and a route string. The work is synchronous and needs
 * no shared state, so the result is wrapped in a completed task.
 */
using Application.DTOs.Api.Flights.Airtour.Search.Air_Available;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.Airtour.Search.Commands;
using FluentValidation;
using MediatR;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Application.UseCases.Api.Flights.Airtour.Search.Handlers.Commands
{
    /// <summary>
    /// MediatR handler for the conversion command; it calls no other services and keeps no fields.
    /// </summary>
    internal class ConvertAirtourSearchResponseToSystemFlightSearchResponseCommandHandler : IRequestHandler<ConvertAirtourSearchResponseToSystemFlightSearchResponseCommand, FlightSearchResponseDTOModel>
    {
        /// <summary>
        /// Builds the whole response in one object initializer; provider amounts go to the Ref
        /// properties while Total, TotalSingleAdultFare and Pricing.Total are set to 0.
        /// </summary>
        public Task<FlightSearchResponseDTOModel> Handle(
            ConvertAirtourSearchResponseToSystemFlightSearchResponseCommand inputParams,
            CancellationToken cancellationToken)
        {
            // Cabin codes treated as business class; the check below is a substring test on this
            // string, so cabin "C" gives "Business" and "Y" gives "Economy".
            var businessClasses = "D,C,J";
            // Raw request (serialized to JSON), raw response content, headers, URL and timing are
            // copied through alongside the mapped proposals. FlightProposals is null when either
            // PricedItineraries or PricedItinerary is null. Each itinerary gets a fresh Guid Id,
            // so ids differ between calls for the same data. Type is 1 for a single
            // origin-destination option and 2 otherwise. ItemNumber is 8000 plus the sequence
            // number, e.g. 5 gives "8005". Passenger counts come from the request's ADL, CHD and
            // INF entries and fall back to 0. TotalTax subtracts base and markup from total, e.g.
            // 1000 - 800 - 50 = 150. TotalSingleAdultFareRef uses First, so it needs an ADL fare
            // breakdown.
            var systemFlightSearchResponse = new FlightSearchResponseDTOModel
            {
                Successful = inputParams.AirtourSearchResponse.IsSuccess,
                Status = inputParams.AirtourSearchResponse.IsSuccess ? "Successful" : "Failed",
                ErrorCode = null,
                ErrorMessage = inputParams.AirtourSearchResponse.Response.Message,
                ProviderId = inputParams.ClientProvider.ProviderId,
                ProviderRequestUrl = inputParams.AirtourSearchResponse.RequestUrl,
                ProviderRequestHeaders = inputParams.AirtourSearchResponse.RequestHeaders,
                ProviderResponseHeaders = inputParams.AirtourSearchResponse.ResponseHeaders,
                ExecTime = inputParams.AirtourSearchResponse.ElapsedMilliseconds,
                ProviderRequest = JsonConvert.SerializeObject(inputParams.AirtourSearchRequest),
                ProviderResponse = inputParams.AirtourSearchResponse.Content,


                FlightProposals = inputParams.AirtourSearchResponse.Response.PricedItineraries?.PricedItinerary?.Select(t => new FlightProposalDTOModel
                {
                    Id = Guid.NewGuid().ToString(),
                    ProviderId = inputParams.ClientProvider.ProviderId,
                    Type = t.AirItinerary.OriginDestinationOptions.Count == 1 ? 1 : 2,
                    ItemNumber = (8000 + t.SequenceNumber).ToString(),
                    System = inputParams.ClientProvider.ProviderId.ToString(),
                    IsCharter = false,
                    ReservationType = "Hold",
                    RefundMethod = "Offline",

                    AdultCount = inputParams.AirtourSearchRequest.TravelerInfoSummary.AirTravelerAvail.FirstOrDefault(c => c.Code.ToUpper() == "ADL")?.Quantity ?? 0,
                    ChildCount = inputParams.AirtourSearchRequest.TravelerInfoSummary.AirTravelerAvail.FirstOrDefault(c => c.Code.ToUpper() == "CHD")?.Quantity ?? 0,
                    InfantCount = inputParams.AirtourSearchRequest.TravelerInfoSummary.AirTravelerAvail.FirstOrDefault(c => c.Code.ToUpper() == "INF")?.Quantity ?? 0,

                    FareType = null,
                    Total = 0,
                    TotalRef = t.AirItineraryPricingInfo.ItinTotalFare.TotalFare.Amount,
                    TotalFare = t.AirItineraryPricingInfo.ItinTotalFare.BaseFare.Amount,
                    TotalTax = t.AirItineraryPricingInfo.ItinTotalFare.TotalFare.Amount - t.AirItineraryPricingInfo.ItinTotalFare.BaseFare.Amount - t.AirItineraryPricingInfo.ItinTotalFare.MarkupFare.Amount,
                    TotalSingleAdultFare = 0,
                    TotalSingleAdultFareRef = t.AirItineraryPricingInfo.PTC_FareBreakdowns.Where(p => p.PassengerTypeQuantity.Code.ToUpper() == "ADL").First().PassengerFare.TotalFare.Amount,

                    Pricing = t.AirItineraryPricingInfo?.PTC_FareBreakdowns
                        .Select(p => new PricingDTOModel
                        {
                            PaxType = p.PassengerTypeQuantity.Code.ToUpper() == "INF" ? "Infant" : p.PassengerTypeQuantity.Code.ToUpper() == "CHD" ? "Child" : "Adult",
                            Total = 0,
                            TotalRef = p.PassengerFare.TotalFare.Amount,
                            Fare = p.PassengerFare.BaseFare.Amount,
                            Tax = p.PassengerFare.TotalFare.Amount - p.PassengerFare.BaseFare.Amount - p.PassengerFare.MarkupFare.Amount,
                            PricingMessages= null,
                        }).ToList(),

                    Baggages = GetFlightProposalBaggages(t.AirItinerary.OriginDestinationOptions),
                    BaggageFreeAllowance = null,
                    Route = GetRoute(t.AirItinerary.OriginDestinationOptions),
                    MarketingCarrier = t.AirItinerary.OriginDestinationOptions.First().FlightSegment.First().MarketingAirline.Code,

                    FlightGroups = t.AirItinerary?.OriginDestinationOptions?.Select(g => new FlightGroupDTOModel
                    {
                        Index = (g.DirectionId + 1).ToString(),
                        InternalId = g.RefNumber,
                        RouteNo = g.DirectionId + 1,
                        Origin = g.FlightSegment.First().DepartureAirport.LocationCode,
                        OriginAirportName = null,
                        OriginCity = g.FlightSegment.First().DepartureAirport.Terminal,
                        Destination = g.FlightSegment.Last().ArrivalAirport.LocationCode,
                        DestinationAirportName = null,
                        DestinationCity = g.FlightSegment.Last().ArrivalAirport.Terminal,
                        AirlineCode = g.FlightSegment.First().MarketingAirline.Code,
                        AirlineName = g.FlightSegment.First().MarketingAirline.Code == "B9" ? "Iran Airtour" : null,
                        Departure = Convert.ToDateTime(g.FlightSegment.First().DepartureDateTime),
                        DepartureDate = g.FlightSegment.First().DepartureDate,
                        DepartureDay = Convert.ToDateTime(g.FlightSegment.First().DepartureDate).ToString("ddd d MMM"),
                        DepartureTime = g.FlightSegment.First().DepartureTime,
                        Arrival = Convert.ToDateTime(g.FlightSegment.Last().ArrivalDateTime),
                        ArrivalDate = g.FlightSegment.Last().ArrivalDate,
                        ArrivalDay = Convert.ToDateTime(g.FlightSegment.Last().ArrivalDate).ToString("ddd d MMM"),
                        ArrivalTime = g.FlightSegment.Last().ArrivalTime,
                        NumberOfStops = (g.FlightSegment.Count() - 1).ToString(),
                        TimeOfStop = g.FlightSegment.Count() - 1,
                        Duration = g.FlightSegment.Count() == 1 ? g.FlightSegment.First().FlightDuration : null,
                        DurationTotalMinutes = null,
                        ClassType = g.FlightSegment.First().BookingClassAvails.First().ResBookDesigCabinCode,
                        ClassTypeName = businessClasses.Contains(g.FlightSegment.First().BookingClassAvails.First().ResBookDesigCabinCode) ? "Business" : "Economy",
                        Class = g.FlightSegment.First().ResBookDesigCode,
                        Status = g.FlightSegment.First().BookingClassAvails.First().ResBookDesigQuantity.ToString(),
                        
                        FlightDetails = g.FlightSegment.Select(f => new FlightDetailDTOModel
                        {
                            Index = null,
                            Id = f.RPH,
                            InternalId = f.RPH,
                            Origin = f.DepartureAirport.LocationCode,
                            OriginAirportName = null,
                            OriginCity = f.DepartureAirport.Terminal,
                            Destination = f.ArrivalAirport.LocationCode,
                            DestinationAirportName = null,
                            DestinationCity = f.ArrivalAirport.Terminal,
                            MarketingCarrier = f.MarketingAirline.Code,
                            OperatingCarrier = f.OperatingAirline.Code,
                            FlightNumber = f.FlightNumber,
                            Aircraft = f.Equipment.AirEquipType,
                            Class = f.ResBookDesigCode,

                            Baggages = f.FreeBaggages?.Select(baggage => new BaggageDTOModel
                            {
                                Id = f.DepartureAirport.LocationCode + "|" + f.ArrivalAirport.LocationCode + "|" + Convert.ToDateTime(f.DepartureDateTime).ToString("yyyyMMddHHmmss") + "|" + f.FlightNumber,
                                From = f.DepartureAirport.LocationCode,
                                To = f.ArrivalAirport.LocationCode,
                                FlightNo = f.FlightNumber,
                                PassengerType = baggage.PassengerType.ToUpper() == "INF" ? "Infant" : baggage.PassengerType.ToUpper() == "CHD" ? "Child" : "Adult",
                                BaggageType = "Checkin",
                                BaggagePiece = int.TryParse(baggage.Quantity, out _) && int.Parse(baggage.Quantity) > 0 ? "1" : null,
                                BaggageWeight = baggage.Quantity,
                                BaggageWeightMeasureUnit = baggage.Unit
                            }).ToList(),

                            DepartureDateTime = Convert.ToDateTime(f.DepartureDateTime),
                            DepartureDate = f.DepartureDate,
                            DepartureDay = Convert.ToDateTime(f.DepartureDate).ToString("ddd d MMM"),
                            DepartureTime = f.DepartureTime,
                            DepartureTerminal = null,
                            ArrivalDateTime = Convert.ToDateTime(f.ArrivalDateTime),
                            ArrivalDate = f.ArrivalDate,
                            ArrivalDay = Convert.ToDateTime(f.ArrivalDate).ToString("ddd d MMM"),
                            ArrivalTime = f.ArrivalTime,
                            ArrivalTerminal = null,
                            Duration = f.FlightDuration,
                            Status = f.BookingClassAvails.First().ResBookDesigQuantity.ToString(),

                        }).ToList(),
                    }).ToList(),

                    GroupKey = null,
                    IsEnabled = true,
                    ProviderCurrency = inputParams.ClientProvider.Provider.Currency.Code,
                    Currency = inputParams.ClientProvider.Client.Currency.Code,

                }).ToList(),
            };

            // Nothing here awaits, so the finished model is returned as an already completed task.
            return Task.FromResult(systemFlightSearchResponse);
        }



        /// <summary>
        /// Retrieves a list of baggage information for a flight proposal based on the provided origin and destination options.
        /// </summary>
        /// <param name="originDestinations">A list of origin and destination options containing flight segments and free baggage allowances.</param>
        /// <returns>A list of <see cref="BaggageDTOModel"/> representing the baggage allowances for the flight proposal.</returns>
        private List<BaggageDTOModel> GetFlightProposalBaggages(List<AirtourOriginDestinationOptionsDTOModel> originDestinations)
        {
            // Flattens free baggage from every segment of every direction into one list for the
            // proposal; the same entries also appear per segment under FlightDetails, built with
            // the same formulas.
            var retBaggages = new List<BaggageDTOModel>();
            // Directions are visited in list order and segments in their own order, so the output
            // keeps outbound entries before return entries when the provider lists them that way.
            foreach (var originDestination in originDestinations)
            {
                foreach (var flightSegment in originDestination.FlightSegment)
                {
                    // A segment with no FreeBaggages list is skipped, as the per-segment
                    // mapping in Handle tolerates null with ?. too.
                    if (flightSegment.FreeBaggages == null)
                    {
                        continue;
                    }
                    // One entry per passenger-type allowance; a segment with allowances for adult
                    // and child yields two entries sharing one Id.
                    foreach (var freeBaggage in flightSegment.FreeBaggages)
                    {
                        // Id joins origin, destination, departure as yyyyMMddHHmmss and flight
                        // number with "|", e.g. "ORG|DST|<departure>|123", matching the Id built
                        // in Handle. PassengerType maps INF to Infant, CHD to Child and any other
                        // code to Adult. BaggagePiece is "1" only when Quantity parses as an
                        // integer above zero, so "20" gives "1" while "0" or a non-number gives
                        // null; the raw Quantity string is kept as the weight.
                        retBaggages.Add(new BaggageDTOModel
                        {
                            Id = flightSegment.DepartureAirport.LocationCode + "|" + flightSegment.ArrivalAirport.LocationCode + "|" + Convert.ToDateTime(flightSegment.DepartureDateTime).ToString("yyyyMMddHHmmss") + "|" + flightSegment.FlightNumber,
                            From = flightSegment.DepartureAirport.LocationCode,
                            To = flightSegment.ArrivalAirport.LocationCode,
                            FlightNo = flightSegment.FlightNumber,
                            PassengerType = freeBaggage.PassengerType.ToUpper() == "INF" ? "Infant" : freeBaggage.PassengerType.ToUpper() == "CHD" ? "Child" : "Adult",
                            BaggageType = "Checkin",
                            BaggagePiece = int.TryParse(freeBaggage.Quantity, out _) && int.Parse(freeBaggage.Quantity) > 0 ? "1" : null,
                            BaggageWeight = freeBaggage.Quantity,
                            BaggageWeightMeasureUnit = freeBaggage.Unit
                        });
                    }
                }
            }
            // Returns an empty list, not null, when no segment carries allowances.
            return retBaggages;
        }

        /// <summary>
        /// Generates a route string based on the origin and destination options.
        /// </summary>
        /// <param name="originDestinationOptions">A list of origin and destination options containing flight segments.</param>
        /// <returns>A string representing the route, formatted with airport codes and connections.</returns>
        private string GetRoute(List<AirtourOriginDestinationOptionsDTOModel> originDestinationOptions)
        {
            // Builds text such as "A-B-C | C-A": airports within a direction are joined by "-" and
            // directions are separated by " | ".
            var route = "";
            // Each direction must have at least one segment, since First is called on it.
            foreach (var originDestination in originDestinationOptions)
            {
                // Only the first segment's departure is written; every segment then contributes
                // its arrival, so connecting airports appear once.
                route += originDestination.FlightSegment.First().DepartureAirport.LocationCode + "-";
                // Trace for segments A→B and B→C: "A-" then "A-B-" then "A-B-C-".
                foreach (var flightSegment in originDestination.FlightSegment)
                {
                    route += flightSegment.ArrivalAirport.LocationCode + "-";
                }
                route = route.Remove(route.Length - 1, 1); //remove the final character
                // The separator is added after every direction, including the last one, which is
                // trimmed below.
                route += " | ";
            }
            // Trace for two directions: "A-B-C | C-A | " becomes "A-B-C | C-A". With an empty
            // option list route is still "" here, and Remove with a start of -3 throws
            // ArgumentOutOfRangeException, so at least one direction is expected.
            route = route.Remove(route.Length - 3, 3); //remove the extra-final characters
            return route;
        }

    }
}
