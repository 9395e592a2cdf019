/*
 * Converts a provider flight search result, already fetched and carried in the command, into the
 * system's flight search response model. The handler copies the raw request, response, headers and
 * timing onto the response. It then projects each combinable itinerary into a proposal with
 * counts, pricing, baggage, a route string and flight groups. Private helpers build the flat
 * baggage list and the route text, and turn "HH:mm" durations into minutes. Only the first leg of
 * each leg option is read anywhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.Turna.Search.Commands;
using MediatR;
using Newtonsoft.Json;

namespace Application.UseCases.Api.Flights.Turna.Search.Handlers.Commands;

/// <summary>
/// Has no fields, so each Handle call stands alone; the session prefix and the item counter are
/// locals of that call.
/// </summary>
internal class TurnaCreateSystemFlightSearchResponseCommandHandler : IRequestHandler<TurnaCreateSystemFlightSearchResponseCommand, FlightSearchResponseDTOModel>
{
    /// <summary>
    /// Runs synchronously and never reads the cancellation token. Successful and Status follow
    /// IsSuccess, while ErrorCode and ErrorMessage stay null either way. Pax Type 0 is read as
    /// adult, 1 as child and 2 as infant. Passenger data comes from the itinerary's own Paxes when
    /// that list is non-empty, otherwise from the first leg of the first option. In that fallback,
    /// when there are two or more options, each pax type's fares add the same type's entry from the
    /// last option's first leg: 100 outbound plus 120 inbound gives 220.
    /// </summary>
    public Task<FlightSearchResponseDTOModel> Handle(TurnaCreateSystemFlightSearchResponseCommand inputParams, CancellationToken cancellationToken)
    {
        // Joins the session id and token headers with " ^ ". This text starts every
        // ProviderReferenceId, which then adds " | ", the itinerary Id and ReferenceId joined by "
        // & ", then " # " and the first option's leg Id and ReferenceId joined by " &1 ". Unless
        // TripType is "OW" in any letter case, it adds " @ " and the last option's leg Id and
        // ReferenceId joined by " &2 ".
        var resHeader = inputParams.TurnaSearchResponse.ResponseHeaders.FirstOrDefault(c => c.Key == "Turna-Session-Id").Value + " ^ " +
            inputParams.TurnaSearchResponse.ResponseHeaders.FirstOrDefault(c => c.Key == "Turna-Session-Token").Value;
        // Pre-incremented inside the projection, so the first proposal gets ItemNumber "5001" and
        // the next "5002". The single ToList enumerates the itineraries once, so the numbers
        // follow provider order.
        var itemNo = 5000;

        // FlightProposals is null when CombinableLegsList is null, and itineraries that are null
        // or lack LegOptionsList are skipped. Type is 2 only for TripType "RT", otherwise 1.
        // System is "T" plus the first option's provider id, with the last option's id appended
        // when there are several options. In FlightGroups, the option whose first leg has the
        // smallest Id gets Index "1" and RouteNo 1, and each other option gets 2. TimeOfStop is
        // the leg duration less the summed segment durations: "05:30" is 330 and segments of
        // "02:00" and "02:45" sum to 285, so 45.
        var response = new FlightSearchResponseDTOModel
        {
            Successful = inputParams.TurnaSearchResponse.IsSuccess,
            Status = inputParams.TurnaSearchResponse.IsSuccess ? "Successful" : "Failed",
            ErrorCode = null,
            ErrorMessage = null,
            ProviderId = inputParams.ClientProvider.ProviderId,
            ProviderRequestUrl = inputParams.TurnaSearchResponse.RequestUrl,
            ProviderRequestHeaders = inputParams.TurnaSearchResponse.RequestHeaders,
            ProviderResponseHeaders = inputParams.TurnaSearchResponse.ResponseHeaders,
            ProviderRequest = JsonConvert.SerializeObject(inputParams.TurnaSearchRequest),
            ProviderResponse = inputParams.TurnaSearchResponse.Content,
            ExecTime = inputParams.TurnaSearchResponse.ElapsedMilliseconds,
            FlightProposals = inputParams.TurnaSearchResponse.Response.CombinableLegsList?.Where(c => c != null && c.LegOptionsList != null)
                                .Select(flight => new FlightProposalDTOModel
                                {
                                    Id = Guid.NewGuid().ToString(),
                                    ProviderReferenceId = resHeader + " | " + flight.Id + " & " + flight.ReferenceId + " # " +
                                        flight.LegOptionsList.First().Legs.First().Id + " &1 " + flight.LegOptionsList.First().Legs.First().ReferenceId +
                                        (flight.TripType.ToUpper() == "OW" ? "" : " @ " + flight.LegOptionsList.Last().Legs.First().Id + " &2 " + flight.LegOptionsList.Last().Legs.First().ReferenceId),
                                    ProviderId = inputParams.ClientProvider.ProviderId,
                                    Type = flight.TripType.ToUpper() == "RT" ? 2 : 1, //1: OneWay, 2: Return
                                    ItemNumber = (++itemNo).ToString(),
                                    System = "T" + flight.LegOptionsList.First().Legs.First().ProviderId.ToString() +
                                        (flight.LegOptionsList.Count() > 1 ? flight.LegOptionsList.Last().Legs.First().ProviderId.ToString() : ""),
                                    IsCharter = flight.LegOptionsList.First().Legs.First().IsCharter,
                                    ReservationType = "Unknown",
                                    RefundMethod = "Unknown",
                                    AdultCount = flight.Paxes != null && flight.Paxes.Any() ? (flight.Paxes.Any(c => c.Type == 0) ? flight.Paxes.Where(c => c.Type == 0).First().Count : 0) : flight.LegOptionsList.First().Legs.First().Paxes.Any(c => c.Type == 0) ? flight.LegOptionsList.First().Legs.First().Paxes.Where(c => c.Type == 0).First().Count : 0,
                                    ChildCount = flight.Paxes != null && flight.Paxes.Any() ? (flight.Paxes.Any(c => c.Type == 1) ? flight.Paxes.Where(c => c.Type == 1).First().Count : 0) : flight.LegOptionsList.First().Legs.First().Paxes.Any(c => c.Type == 1) ? flight.LegOptionsList.First().Legs.First().Paxes.Where(c => c.Type == 1).First().Count : 0,
                                    InfantCount = flight.Paxes != null && flight.Paxes.Any() ? (flight.Paxes.Any(c => c.Type == 2) ? flight.Paxes.Where(c => c.Type == 2).First().Count : 0) : flight.LegOptionsList.First().Legs.First().Paxes.Any(c => c.Type == 2) ? flight.LegOptionsList.First().Legs.First().Paxes.Where(c => c.Type == 2).First().Count : 0,
                                    FareType = flight.LegOptionsList.First().Legs.First().Segments.First().Details.FareType,
                                    Total = 0,
                                    TotalRef = flight.PriceSummary.TotalFare,
                                    TotalFare = flight.PriceSummary.BaseFare,
                                    TotalTax = flight.PriceSummary.Tax,
                                    TotalSingleAdultFare = 0,
                                    TotalSingleAdultFareRef = flight.Paxes != null && flight.Paxes.Any() ? flight.Paxes.Where(c => c.Type == 0).First().TotalFare : flight.LegOptionsList.First().Legs.First().Paxes.Where(c => c.Type == 0).First().TotalFare + (flight.LegOptionsList.Count() > 1 ? flight.LegOptionsList.Last().Legs.First().Paxes.Where(c => c.Type == 0).First().TotalFare : 0),
                                    Pricing = flight.Paxes != null && flight.Paxes.Any() ? flight.Paxes.Select(p => new PricingDTOModel
                                    {
                                        PaxType = p.Type == 2 ? "Infant" : p.Type == 1 ? "Child" : "Adult",
                                        Total = 0,
                                        TotalRef = p.TotalFare,
                                        Fare = p.BaseFare,
                                        Tax = p.Tax,
                                        PricingMessages = null
                                    }).ToList()
                                    : flight.LegOptionsList.First().Legs.First().Paxes.Select(p => new PricingDTOModel
                                    {
                                        PaxType = p.Type == 2 ? "Infant" : p.Type == 1 ? "Child" : "Adult",
                                        Total = 0,
                                        TotalRef = p.TotalFare + (flight.LegOptionsList.Count() > 1 ? flight.LegOptionsList.Last().Legs.First().Paxes.Where(c => c.Type == p.Type).First().TotalFare : 0),
                                        Fare = p.BaseFare + (flight.LegOptionsList.Count() > 1 ? flight.LegOptionsList.Last().Legs.First().Paxes.Where(c => c.Type == p.Type).First().BaseFare : 0),
                                        Tax = p.Tax + (flight.LegOptionsList.Count() > 1 ? flight.LegOptionsList.Last().Legs.First().Paxes.Where(c => c.Type == p.Type).First().Tax : 0),
                                        PricingMessages = null
                                    }).ToList(),
                                    Baggages = GetFlightProposalBaggages(flight.LegOptionsList),
                                    Route = GetRoute(flight.LegOptionsList),

                                    BaggageFreeAllowance = null,
                                    MarketingCarrier = flight.LegOptionsList.First().Legs.First().Segments.First().MarketingAirline,

                                    FlightGroups = flight.LegOptionsList?.Select(g => new FlightGroupDTOModel
                                    {
                                        Index = g.Legs.First().Id == flight.LegOptionsList?.Min(i => i.Legs.First().Id) ? "1" : "2",
                                        InternalId = g.Legs.First().Id,
                                        RouteNo = g.Legs.First().Id == flight.LegOptionsList?.Min(i => i.Legs.First().Id) ? 1 : 2,

                                        Origin = g.Legs.First().Origin,
                                        OriginAirportName = null,
                                        OriginCity = null,

                                        Destination = g.Legs.First().Destination,
                                        DestinationAirportName = null,
                                        DestinationCity = null,

                                        AirlineCode = g.Legs.First().Segments.First().MarketingAirline,
                                        AirlineName = null,
                                        Departure = g.Legs.First().DepartureDate,
                                        DepartureDate = g.Legs.First().DepartureDate.ToString("yyyy-MM-dd"),
                                        DepartureDay = g.Legs.First().DepartureDate.ToString("ddd d MMM"),
                                        DepartureTime = g.Legs.First().DepartureDate.ToString("HH:mm"),
                                        Arrival = g.Legs.First().ArrivalDate,
                                        ArrivalDate = g.Legs.First().ArrivalDate.ToString("yyyy-MM-dd"),
                                        ArrivalDay = g.Legs.First().ArrivalDate.ToString("ddd d MMM"),
                                        ArrivalTime = g.Legs.First().ArrivalDate.ToString("HH:mm"),

                                        NumberOfStops = (g.Legs.First().Segments.Count() - 1).ToString(),
                                        TimeOfStop = ConvertTimeToMinute(g.Legs.First().Duration) - CalcSumOfFlightsDuration(g.Legs.First().Segments),
                                        Duration = g.Legs.First().Duration,
                                        DurationTotalMinutes = ConvertTimeToMinute(g.Legs.First().Duration),
                                        ClassType = g.Legs.First().Segments.First().BookingClass,
                                        ClassTypeName = g.Legs.First().Segments.First().Details.CabinClass,
                                        Class = g.Legs.First().Segments.First().Details.Class,
                                        Status = g.Legs.First().Segments.First().AvailableSeats.ToString(),
                                        FlightDetails = g.Legs.First().Segments?.Select(f => new FlightDetailDTOModel
                                        {
                                            Index = null,
                                            Id = null,
                                            InternalId = f.Origin + "|" + f.Destination + "|" + Convert.ToDateTime(f.DepartureDate).ToString("yyyyMMddHHmmss") + "|" + (f.FlightNo ?? f.MarketingAirline).Trim(),

                                            Origin = f.Origin,
                                            OriginAirportName = null,
                                            OriginCity = null,

                                            Destination = f.Destination,
                                            DestinationAirportName = null,
                                            DestinationCity = null,

                                            MarketingCarrier = f.MarketingAirline,
                                            OperatingCarrier = f.OperatingAirline,
                                            FlightNumber = (f.FlightNo ?? f.MarketingAirline).Trim(),
                                            Aircraft = f.Details.EquipmentType,
                                            Class = f.Details.Class,
                                            Baggages = f.Details.BaggageAllowance.Select(baggage => new BaggageDTOModel
                                            {
                                                Id = f.Origin + "|" + f.Destination + "|" + Convert.ToDateTime(f.DepartureDate).ToString("yyyyMMddHHmmss") + "|" + (f.FlightNo ?? f.MarketingAirline).Trim(),

                                                From = f.Origin,
                                                To = f.Destination,
                                                FlightNo = (f.FlightNo ?? f.MarketingAirline).Trim(),

                                                PassengerType = baggage.PaxType.ToUpper() == "INF" ? "Infant" : baggage.PaxType.ToUpper() == "CHD" ? "Child" : "Adult",
                                                BaggageType = "Checkin",
                                                BaggagePiece = baggage.PieceCount > 0 ? baggage.PieceCount.ToString() : "0",
                                                BaggageWeight = baggage.AmountNew > 0 ? baggage.AmountNew.ToString() : "0",
                                                BaggageWeightMeasureUnit = baggage.UnitNew
                                            }).ToList(),

                                            DepartureDateTime = f.DepartureDate,
                                            DepartureDate = f.DepartureDate.ToString("yyyy-MM-dd"),
                                            DepartureDay = f.DepartureDate.ToString("ddd d MMM"),
                                            DepartureTime = f.DepartureDate.ToString("HH:mm"),
                                            DepartureTerminal = null,

                                            ArrivalDateTime = f.ArrivalDate,
                                            ArrivalDate = f.ArrivalDate.ToString("yyyy-MM-dd"),
                                            ArrivalDay = f.ArrivalDate.ToString("ddd d MMM"),
                                            ArrivalTime = f.ArrivalDate.ToString("HH:mm"),
                                            ArrivalTerminal = null,

                                            Duration = f.Details.Duration,
                                            Status = f.AvailableSeats.ToString()
                                        }).ToList()
                                    }).ToList(),
                                    GroupKey = null,
                                    IsEnabled = true,
                                    ProviderCurrency = inputParams.ClientProvider.Provider.Currency.Code,
                                    Currency = inputParams.ClientProvider.Client.Currency.Code
                                }).ToList()
        };

        // The model is fully built here, so it is handed back as an already completed task.
        return Task.FromResult(response);
    }

    /// <summary>
    /// Flattens baggage allowances across every segment of the first leg in each option, in option
    /// order and then segment order, with one entry per allowance. Handle builds the same shape per
    /// flight detail. PaxType "INF" or "CHD", in any letter case, maps to Infant or Child, and
    /// anything else maps to Adult. Piece counts and weights of zero or below become "0", and every
    /// entry is typed Checkin.
    /// </summary>
    private List<BaggageDTOModel> GetFlightProposalBaggages(List<Application.DTOs.Api.Flights.Turna.FlightSearch.TurnaLegOptionDTOModel> legOptions)
    {
        var result = new List<BaggageDTOModel>();

        foreach (var combine in legOptions)
        {
            foreach (var segment in combine.Legs.First().Segments)
            {
                foreach (var baggage in segment.Details.BaggageAllowance)
                {
                    // The Id is the same key Handle uses as the flight detail InternalId for this
                    // segment. It joins origin, destination, departure as yyyyMMddHHmmss, and the
                    // trimmed flight number, or the marketing airline when the flight number is
                    // null.
                    result.Add(new BaggageDTOModel
                    {
                        Id = segment.Origin + "|" + segment.Destination + "|" + Convert.ToDateTime(segment.DepartureDate).ToString("yyyyMMddHHmmss") + "|" + (segment.FlightNo ?? segment.MarketingAirline).Trim(),

                        From = segment.Origin,
                        To = segment.Destination,
                        FlightNo = (segment.FlightNo ?? segment.MarketingAirline).Trim(),

                        PassengerType = baggage.PaxType.ToUpper() == "INF" ? "Infant" : baggage.PaxType.ToUpper() == "CHD" ? "Child" : "Adult",
                        BaggageType = "Checkin",
                        BaggagePiece = baggage.PieceCount > 0 ? baggage.PieceCount.ToString() : "0",
                        BaggageWeight = baggage.AmountNew > 0 ? baggage.AmountNew.ToString() : "0",
                        BaggageWeightMeasureUnit = baggage.UnitNew
                    });
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Builds readable route text. Within each option the airports of its first leg are joined by
    /// "-", and options are joined by " | ". For example, IST to FRA to JFK outbound and JFK to IST
    /// inbound gives "IST-FRA-JFK | JFK-IST".
    /// </summary>
    private string GetRoute(List<Application.DTOs.Api.Flights.Turna.FlightSearch.TurnaLegOptionDTOModel> legOptions)
    {
        string prev;
        var result = "";
        foreach (var combine in legOptions)
        {
            // Seeds the chain with the first segment's origin, so every later airport is appended
            // as an arrival.
            prev = combine.Legs.First().Segments.First().Origin;
            result += prev + "-";

            foreach (var segment in combine.Legs.First().Segments)
            {
                // When a segment departs from somewhere other than where the previous one landed,
                // this appends the previous arrival and the new origin joined by a comma. For a
                // seamless chain nothing extra is added.
                if (segment.Origin != prev)
                    result += prev + "," + segment.Origin + "-";
                // prev is updated before appending, so the next segment's origin is compared with
                // this arrival.
                prev = segment.Destination;
                // After each segment the text ends in "-", so that separator is always present for
                // the trim below.
                result += prev + "-";
            }
            // Drops the trailing "-" of this option's chain; " | " then separates it from the next
            // option.
            result = result.Remove(result.Length - 1, 1);
            result += " | ";
        }
        // Strips the final " | ". With an empty option list, result is still "" here, so Remove
        // gets a start index of -3 and throws ArgumentOutOfRangeException.
        result = result.Remove(result.Length - 3, 3);

        return result;
    }

    /// <summary>
    /// Formats minutes through TimeSpan's default text and drops the ":ss" part. For example, 90
    /// becomes "01:30:00" and then "01:30". From 1440 minutes up the day count stays in front, so
    /// 1500 gives "1.01:00".
    /// </summary>
    private string ConvertMinuteToTime(int minute)
    {
        var result = TimeSpan.FromMinutes(minute).ToString();
        result = result.Substring(0, result.Length - 3);

        return result;
    }

    /// <summary>
    /// Reads hours from characters 0 and 1 and minutes from characters 3 and 4, so the input must
    /// be "HH:mm"-shaped with a two-digit hour. For example, "02:45" gives 165. Any seconds after
    /// that are ignored. Strings shorter than five characters make Substring throw, and non-digits
    /// make Convert.ToInt32 throw FormatException.
    /// </summary>
    private int ConvertTimeToMinute(string timeStr)
    {
        return (Convert.ToInt32(timeStr.Substring(0, 2)) * 60) + Convert.ToInt32(timeStr.Substring(3, 2));
    }

    /// <summary>
    /// Sums each segment's Details.Duration in minutes through ConvertTimeToMinute; Handle
    /// subtracts this from the leg duration to get TimeOfStop. An empty list gives 0.
    /// </summary>
    private int CalcSumOfFlightsDuration(List<Application.DTOs.Api.Flights.Turna.FlightSearch.TurnaSegmentDTOModel> segments)
    {
        var result = 0;

        foreach (var segment in segments)
            result += ConvertTimeToMinute(segment.Details.Duration);

        return result;
    }
}
