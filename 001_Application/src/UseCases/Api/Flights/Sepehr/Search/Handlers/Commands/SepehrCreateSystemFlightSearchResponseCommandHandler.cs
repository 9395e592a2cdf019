/*
 * Converts a Sepehr route-and-date search result into the system's common flight search response,
 * with one flight proposal per returned itinerary. Handle copies the provider call details, then
 * maps each itinerary's segment list into prices, route text, carriers and flight groups.
 * GetFlightGroupDetails splits each segment into one to three legs at its stops, and each leg gets
 * six free-baggage rows from GetFlightProposalBaggages. Once the whole object graph exists, Handle
 * walks it again to gather every leg's baggage rows into its proposal. The price helpers multiply
 * per-passenger sums by the passenger counts of the original search request, so that request must
 * carry Adult, Child and Infant values.
 */
using Application.Contracts.Application.Utilities.Api;
using Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Response;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.Sepehr.Search.Commands;
using MediatR;
using Newtonsoft.Json;

namespace Application.UseCases.Api.Flights.Sepehr.Search.Handlers.Commands;

/// <summary>
/// MediatR handler for SepehrCreateSystemFlightSearchResponseCommand. Apart from the injected
/// utility it keeps no state between calls, and all of its work runs synchronously inside Handle.
/// </summary>
internal class SepehrCreateSystemFlightSearchResponseCommandHandler : IRequestHandler<SepehrCreateSystemFlightSearchResponseCommand, FlightSearchResponseDTOModel>
{
    #region Constructor.
    /// <summary>
    /// Airline codes from Sepehr are not copied into the output as they arrive; each one is passed,
    /// together with the client id from the command's ClientProvider, through this utility's
    /// GetValidatedAirlineCode before use.
    /// </summary>
    public SepehrCreateSystemFlightSearchResponseCommandHandler(IFlightUtilities flightUtilities)
    {
        _flightUtilities = flightUtilities;
    }
    #endregion

    #region Properties.
    /// <summary>
    /// Set once in the constructor and only read afterwards, by Handle and GetFlightGroupDetails.
    /// </summary>
    private readonly IFlightUtilities _flightUtilities;
    #endregion


    #region Methods.
    /// <summary>
    /// Builds the response in one object initializer and then fills each proposal's Baggages list
    /// from its legs. It needs the command's sepehrSearchResponse, sepehrSearchRequest,
    /// flightSearchRequest and ClientProvider (with Provider.Currency and Client.Currency) to be
    /// present. Every itinerary needs at least one segment, because First() throws
    /// InvalidOperationException on an empty list. Adult, Child and Infant must all have values,
    /// because Nullable.Value throws when one of them is null.
    /// </summary>
    public Task<FlightSearchResponseDTOModel> Handle(SepehrCreateSystemFlightSearchResponseCommand inputParams, CancellationToken cancellationToken)
    {
        // Running counter for ItemNumber. It is pre-incremented per itinerary, so the first
        // proposal gets "2001", the second "2002", and so on. The order follows the provider's
        // ItineraryList.
        int itemNo = 2000;
        // Successful and Status only mirror the provider call's IsSuccess, and ErrorCode and
        // ErrorMessage stay null even on failure. The raw request is serialized with Newtonsoft
        // and kept beside the raw response content. If Response or ItineraryList is null, the
        // null-conditional chain leaves FlightProposals null instead of empty.
        FlightSearchResponseDTOModel systemFlightSearchResponse = new ()
        {
            Successful = inputParams.sepehrSearchResponse.IsSuccess,
            Status = inputParams.sepehrSearchResponse.IsSuccess ? "Successful" : "Failed",
            ErrorCode = null,
            ErrorMessage = null,
            ProviderId = inputParams.ClientProvider.ProviderId,
            ProviderRequestUrl = inputParams.sepehrSearchResponse.RequestUrl,
            ProviderRequestHeaders = inputParams.sepehrSearchResponse.RequestHeaders,
            ProviderResponseHeaders = inputParams.sepehrSearchResponse.ResponseHeaders,
            ProviderRequest = JsonConvert.SerializeObject(inputParams.sepehrSearchRequest),
            ProviderResponse = inputParams.sepehrSearchResponse.Content,
            ExecTime = inputParams.sepehrSearchResponse.ElapsedMilliseconds,
            FlightProposals = inputParams.sepehrSearchResponse.Response?.ItineraryList?.Select(itinerary =>
            {
                // Each itinerary gets a fresh Guid as Id, so ids differ on every run even for
                // identical input. ProviderReferenceId and FareType join the first and last
                // segment's FareName with " | " when there is more than one segment: fares "A" and
                // "B" give "A | B", and a single segment gives just "A". Type holds the segment
                // count. MarketingCarrier adds "/" and the last carrier only when the raw Airline
                // values of the first and last segments differ.
                return new FlightProposalDTOModel()
                {
                    Id = Guid.NewGuid().ToString(),
                    ProviderReferenceId = itinerary.FlightSegmentList.First().FlightClass.FareName + (itinerary.FlightSegmentList.Count > 1 ? " | " + itinerary.FlightSegmentList.Last().FlightClass.FareName : ""),
                    ProviderId = inputParams.ClientProvider.ProviderId,
                    Type = itinerary.FlightSegmentList.Count,
                    ItemNumber = (++itemNo).ToString(),
                    System = inputParams.ClientProvider.ProviderId.ToString(),
                    IsCharter = true,
                    ReservationType = "Hold",
                    RefundMethod = "Offline",
                    AdultCount = inputParams.flightSearchRequest.Adult!.Value,
                    ChildCount = inputParams.flightSearchRequest.Child!.Value,
                    InfantCount = inputParams.flightSearchRequest.Infant!.Value,
                    FareType = itinerary.FlightSegmentList.First().FlightClass.FareName + (itinerary.FlightSegmentList.Count > 1 ? " | " + itinerary.FlightSegmentList.Last().FlightClass.FareName : ""),
                    Total = 0, // Adult Fare + Child Fare + Infant Fare (without discount) --> Adult Fare + Child Fare + Infant Fare
                    TotalRef = CalculateTotalPrice(inputParams.flightSearchRequest, itinerary.FlightSegmentList), // Adult Fare + Adult Tax + Child Fare + Child Tax + Infant Fare + Infant Tax (with discount) --> Total Adult Payable + Total Child Payable + Total Infant Payable
                    TotalFare = CalculateTotalFare(inputParams.flightSearchRequest, itinerary.FlightSegmentList), // Adult Fare + Child Fare + Infant Fare --> Total Adult BaseFare + Total Child BaseFare + Total Infant BaseFare
                    TotalTax = CalculateTotalTax(inputParams.flightSearchRequest, itinerary.FlightSegmentList), // Adult Tax + Child Tax + Infant Tax --> Total Adult Tax + Total Child Tax + Total Infant Tax
                    TotalSingleAdultFare = 0,
                    TotalSingleAdultFareRef = itinerary.FlightSegmentList.Sum(c => c.FlightClass.AdultFare.Payable),
                    Pricing = new List<PricingDTOModel>(3)
                    {
                        new ()
                        {
                            // The three pricing rows hold per-passenger amounts summed over all
                            // segments, not multiplied by passenger counts; the proposal-level
                            // TotalRef, TotalFare and TotalTax do the multiplying. With adult
                            // payable 100 and 120 on two segments, the Adult row's TotalRef is 220
                            // however many adults were requested. A pax type with zero passengers
                            // still gets its row.
                            PaxType = "Adult",
                            Total = 0,
                            TotalRef = itinerary.FlightSegmentList.Sum(c => c.FlightClass.AdultFare.Payable), // Adult Fare + Adult Tax (with discount) --> Payable
                            Fare = itinerary.FlightSegmentList.Sum(c => c.FlightClass.AdultFare.BaseFare), // AdultFare without discount --> BaseFare
                            Tax = itinerary.FlightSegmentList.Sum(c => c.FlightClass.AdultFare.Tax) // Adult Tax --> Tax
                        },
                        new ()
                        {
                            PaxType = "Child",
                            Total = 0,
                            TotalRef = itinerary.FlightSegmentList.Sum(c => c.FlightClass.ChildFare.Payable), // Child Fare + Child Tax (with discount) --> Payable
                            Fare = itinerary.FlightSegmentList.Sum(c => c.FlightClass.ChildFare.BaseFare), // ChildFare without discount --> BaseFare
                            Tax = itinerary.FlightSegmentList.Sum(c => c.FlightClass.ChildFare.Tax) // Child Tax --> Tax
                        },
                        new ()
                        {
                            PaxType = "Infant",
                            Total = 0,
                            TotalRef = itinerary.FlightSegmentList.Sum(c => c.FlightClass.InfantFare.Payable), // Infant Fare + Infant Tax (with discount) --> Payable
                            Fare = itinerary.FlightSegmentList.Sum(c => c.FlightClass.InfantFare.BaseFare), // InfantFare without discount --> BaseFare
                            Tax = itinerary.FlightSegmentList.Sum(c => c.FlightClass.InfantFare.Tax) // Infant Tax --> Tax
                        }
                    },
                    Baggages = new List<BaggageDTOModel>(),
                    BaggageFreeAllowance = null as int?,
                    Route = GetRoute(itinerary.FlightSegmentList),
                    MarketingCarrier = _flightUtilities.GetValidatedAirlineCode(inputParams.ClientProvider.ClientId, itinerary.FlightSegmentList.First().Airline) +
                                        (itinerary.FlightSegmentList.Count > 1 && itinerary.FlightSegmentList.First().Airline != itinerary.FlightSegmentList.Last().Airline ?
                                        "/" + _flightUtilities.GetValidatedAirlineCode(inputParams.ClientProvider.ClientId, itinerary.FlightSegmentList.Last().Airline) : ""),
                    FlightGroups = itinerary.FlightSegmentList?.Select((g, index) =>
                                        new FlightGroupDTOModel()
                                        {
                                            Index = (index + 1).ToString(),
                                            InternalId = Guid.NewGuid().ToString(),
                                            RouteNo = index + 1,
                                            Origin = g.Origin.Code,
                                            OriginAirportName = null,
                                            OriginCity = null,
                                            Destination = g.Destination.Code,
                                            DestinationAirportName = null,
                                            DestinationCity = null,
                                            AirlineCode = _flightUtilities.GetValidatedAirlineCode(inputParams.ClientProvider.ClientId, g.Airline),
                                            AirlineName = _flightUtilities.GetAirlineName(_flightUtilities.GetValidatedAirlineCode(inputParams.ClientProvider.ClientId, g.Airline)),
                                            Departure = Convert.ToDateTime(g.DepartureDateTime),
                                            DepartureDate = Convert.ToDateTime(g.DepartureDateTime).ToString("yyyy-MM-dd"),
                                            DepartureDay = Convert.ToDateTime(g.DepartureDateTime).ToString("ddd d MMM"),
                                            DepartureTime = Convert.ToDateTime(g.DepartureDateTime).ToString("HH:mm"),
                                            Arrival = Convert.ToDateTime(g.ArrivalDateTime),
                                            ArrivalDate = Convert.ToDateTime(g.ArrivalDateTime).ToString("yyyy-MM-dd"),
                                            ArrivalDay = Convert.ToDateTime(g.ArrivalDateTime).ToString("ddd d MMM"),
                                            ArrivalTime = Convert.ToDateTime(g.ArrivalDateTime).ToString("HH:mm"),
                                            NumberOfStops = ((g.Stop2 != null) ? 2 : (g.Stop1 != null) ? 1 : 0).ToString(),
                                            TimeOfStop = (g.Stop1?.StopDurationInMinute ?? 0) + (g.Stop2?.StopDurationInMinute ?? 0),
                                            Duration = g.Duration > 0 ? ConvertMinuteToTime(g.Duration) : "",
                                            DurationTotalMinutes = g.Duration,
                                            ClassType = g.FlightClass.BookingCode.Trim(),
                                            ClassTypeName = g.FlightClass.CabinType.Trim(),
                                            Class = g.FlightClass.BookingCode.Trim(),
                                            Status = g.FlightClass.AvailableSeat.ToString(),
                                            FlightDetails = GetFlightGroupDetails(inputParams.ClientProvider.ClientId, g),
                                        })?.ToList(),
                    GroupKey = null,
                    IsEnabled = true,
                    ProviderCurrency = inputParams.ClientProvider.Provider.Currency.Code,
                    Currency = inputParams.ClientProvider.Client.Currency.Code,
                };
            })?.ToList()
        };

        // FlightProposals is null when the provider returned no itinerary list, so the empty
        // sequence keeps this loop from throwing. This pass must run after the initializer,
        // because the proposal's Baggages list and the legs' baggage lists only exist once the
        // whole graph is built.
        foreach (var flightProposal in systemFlightSearchResponse.FlightProposals ?? Enumerable.Empty<FlightProposalDTOModel>())
        {
            // FlightGroups holds one group per itinerary segment, in segment order.
            foreach (var flightGroup in flightProposal.FlightGroups)
            {
                // A group has one to three details, one per leg between stops, as built by
                // GetFlightGroupDetails.
                foreach (var flightDetail in flightGroup.FlightDetails)
                {
                    // Each leg adds six baggage rows. A proposal with two segments, one of which
                    // has a single stop, has three legs and ends with 18 rows. The rows appear in
                    // leg order, then adult, child and infant, each as checked and then hand.
                    flightProposal.Baggages.AddRange(flightDetail.Baggages);
                }
            }
        }

        // All work has already been done synchronously, so the finished response is wrapped in a
        // completed task.
        return Task.FromResult(systemFlightSearchResponse);
    }

    /// <summary>  
    /// Calculate total flight price <br />
    /// total = adult * (adult fare + adult tax) + child * (child fare + child tax) + inft * (inft fare + inft tax)  
    /// </summary>  
    private decimal CalculateTotalPrice(FlightSearchRequestDTOModel flightSearchRequest, List<SepehrFlightSegmentResponseDTOModel> flightSegments)
    {
        // Sums each passenger type's Payable over all segments, then multiplies it by that type's
        // requested count. Example: adult payable 100 and 120 with 2 adults gives 440; child
        // payable 80 and 90 with 1 child gives 170; 0 infants gives 0; the total is 610.
        var totalAmount = flightSegments.Sum(c => c.FlightClass.AdultFare.Payable) * flightSearchRequest.Adult!.Value + flightSegments.Sum(c => c.FlightClass.ChildFare.Payable) * flightSearchRequest.Child!.Value + flightSegments.Sum(c => c.FlightClass.InfantFare.Payable) * flightSearchRequest.Infant!.Value;
        // Decimal arithmetic, so amounts are not rounded here.
        return totalAmount;
    }

    /// <summary>  
    /// Calculate total flight fare <br />
    /// total = adult * adult fare + child * child fare + inft * inft fare  
    /// </summary>  
    private decimal CalculateTotalFare(FlightSearchRequestDTOModel flightSearchRequest, List<SepehrFlightSegmentResponseDTOModel> flightSegments)
    {
        // Same shape as CalculateTotalPrice but with BaseFare. Adult base fares 90 and 100 with 2
        // adults give 380, before the child and infant terms are added.
        var totalAmount = flightSegments.Sum(c => c.FlightClass.AdultFare.BaseFare) * flightSearchRequest.Adult!.Value + flightSegments.Sum(c => c.FlightClass.ChildFare.BaseFare) * flightSearchRequest.Child!.Value + flightSegments.Sum(c => c.FlightClass.InfantFare.BaseFare) * flightSearchRequest.Infant!.Value;
        // This value is stored as the proposal's TotalFare.
        return totalAmount;
    }

    /// <summary>  
    /// Calculate total flight tax <br />
    /// total = adult * adult tax + child * child tax + inft * inft tax  
    /// </summary>  
    private decimal CalculateTotalTax(FlightSearchRequestDTOModel flightSearchRequest, List<SepehrFlightSegmentResponseDTOModel> flightSegments)
    {
        // Same shape again with Tax. Adult taxes 10 and 20 with 3 adults give 90, plus the child
        // and infant terms.
        var totalAmount = flightSegments.Sum(c => c.FlightClass.AdultFare.Tax) * flightSearchRequest.Adult!.Value + flightSegments.Sum(c => c.FlightClass.ChildFare.Tax) * flightSearchRequest.Child!.Value + flightSegments.Sum(c => c.FlightClass.InfantFare.Tax) * flightSearchRequest.Infant!.Value;
        // This value is stored as the proposal's TotalTax.
        return totalAmount;
    }

    /// <summary>  
    /// Get flight route
    /// </summary>  
    private string GetRoute(List<SepehrFlightSegmentResponseDTOModel> flightSegments)
    {
        // Route text is built from only the first two segments; any further segments are not
        // included.
        var route = "";
        // Indexing the list directly means an empty segment list throws
        // ArgumentOutOfRangeException here.
        route = flightSegments[0].Origin.Code + "-";
        // Intermediate stops are inserted as extra hyphen-separated codes. With origin A, stop X
        // and destination B, the text becomes "A-X-B".
        if (flightSegments[0].Stop1 != null)
        {
            // Stop1 is written only when it is present.
            route = route + flightSegments[0].Stop1.AirportIataCode + "-";
            // Stop2 is looked at only inside the Stop1 branch, so a Stop2 without a Stop1 is not
            // shown.
            if (flightSegments[0].Stop2 != null)
            {
                // With two stops the first leg reads like "A-X-Y-B".
                route = route + flightSegments[0].Stop2.AirportIataCode + "-";
            }
        }
        // Without stops, a single segment yields just "A-B".
        route = route + flightSegments[0].Destination.Code;
        // A second segment, for example a return, is added after " | ", giving "A-B | B-A".
        if (flightSegments.Count > 1)
        {
            // The separator matches the " | " used for the fare names in ProviderReferenceId and
            // FareType.
            route = route + " | ";
            // The second segment's origin is written on its own and is not checked against the
            // first segment's destination.
            route = route + flightSegments[1].Origin.Code + "-";
            // Stops of the second segment are added the same way as those of the first.
            if (flightSegments[1].Stop1 != null)
            {
                // Only written when the second segment has a Stop1.
                route = route + flightSegments[1].Stop1.AirportIataCode + "-";
                if (flightSegments[1].Stop2 != null)
                {
                    // Only reached when the second segment has both Stop1 and Stop2.
                    route = route + flightSegments[1].Stop2.AirportIataCode + "-";
                }
            }
            // The second segment's final destination closes the text.
            route = route + flightSegments[1].Destination.Code;
        }
        // Returns the joined route text, which Handle stores as the proposal's Route.
        return route;
    }

    /// <summary>  
    /// Convert minute to time  
    /// </summary>  
    /// <param name="minute"> 
    /// Given minute  
    /// </param> 
    /// <returns> 
    /// Converted time into travel time(start-end) 
    /// </returns>  
    private string ConvertMinuteToTime(int minute)
    {
        // TimeSpan's default format is "hh:mm:ss", with a "d." day prefix from 24 hours on. 95
        // minutes gives "01:35:00" and 1500 minutes gives "1.01:00:00".
        string totalTravelTime = TimeSpan.FromMinutes(minute).ToString();
        // Dropping the last three characters removes ":ss". 95 minutes becomes "01:35", 1500
        // minutes becomes "1.01:00", 0 becomes "00:00", and -30 becomes "-00:30".
        totalTravelTime = totalTravelTime.Substring(0, totalTravelTime.Length - 3);
        // Legs always get this text, while Handle skips the call for group durations of zero or
        // less and uses an empty string instead.
        return totalTravelTime;
    }

    /// <summary>
    /// Splits one Sepehr segment into legs at its stops: none gives one leg, Stop1 alone gives two,
    /// and Stop1 with Stop2 gives three. All legs share the segment's flight number, aircraft,
    /// booking class, carrier and seat count. Dates are parsed from strings with
    /// Convert.ToDateTime, which throws FormatException on text it cannot read. Day names from "ddd
    /// d MMM" follow the current culture.
    /// </summary>
    private List<FlightDetailDTOModel> GetFlightGroupDetails(int clientId, SepehrFlightSegmentResponseDTOModel flightSegment)
    {
        // Legs are appended in travel order with Index 1, 2, 3. Handle later gathers their baggage
        // in this same order.
        List<FlightDetailDTOModel> flightDetails = new();
        // With no Stop1, the segment is a single leg using its own times, full Duration and both
        // terminals. Stop2 is not checked in this branch.
        if(flightSegment.Stop1 == null)
        {
            // InternalId has the form origin|destination|yyyyMMddHHmmss|flight number.
            // GetFlightProposalBaggages builds its row Id from the same parts, so each baggage
            // row's Id equals its leg's InternalId.
            flightDetails.Add(new FlightDetailDTOModel()
            {
                Index = 1,
                Id = null,
                InternalId = flightSegment.Origin.Code + "|" + flightSegment.Destination.Code + "|" + Convert.ToDateTime(flightSegment.DepartureDateTime).ToString("yyyyMMddHHmmss") + "|" + flightSegment.FlightNumber,
                Origin = flightSegment.Origin.Code,
                OriginAirportName = null,
                OriginCity = null,
                Destination = flightSegment.Destination.Code,
                DestinationAirportName = null,
                DestinationCity = null,
                MarketingCarrier = _flightUtilities.GetValidatedAirlineCode(clientId, flightSegment.Airline),
                OperatingCarrier = _flightUtilities.GetValidatedAirlineCode(clientId, flightSegment.Airline),
                FlightNumber = flightSegment.FlightNumber,
                Aircraft = flightSegment.Aircraft,
                Class = flightSegment.FlightClass.BookingCode.Trim(),
                Baggages = GetFlightProposalBaggages(flightSegment.Origin.Code, flightSegment.Destination.Code, flightSegment.DepartureDateTime, flightSegment),
                DepartureDateTime = Convert.ToDateTime(flightSegment.DepartureDateTime),
                DepartureDate = Convert.ToDateTime(flightSegment.DepartureDateTime).ToString("yyyy-MM-dd"),
                DepartureDay = Convert.ToDateTime(flightSegment.DepartureDateTime).ToString("ddd d MMM"),
                DepartureTime = Convert.ToDateTime(flightSegment.DepartureDateTime).ToString("HH:mm"),
                DepartureTerminal = flightSegment.Origin.Terminal,
                ArrivalDateTime = Convert.ToDateTime(flightSegment.ArrivalDateTime),
                ArrivalDate = Convert.ToDateTime(flightSegment.ArrivalDateTime).ToString("yyyy-MM-dd"),
                ArrivalDay = Convert.ToDateTime(flightSegment.ArrivalDateTime).ToString("ddd d MMM"),
                ArrivalTime = Convert.ToDateTime(flightSegment.ArrivalDateTime).ToString("HH:mm"),
                ArrivalTerminal = flightSegment.Destination.Terminal,
                Duration = ConvertMinuteToTime(flightSegment.Duration),
                Status = flightSegment.FlightClass.AvailableSeat.ToString(),
            });
        }
        else
        {
            // The first leg runs from the origin to Stop1 and arrives at Stop1.ArrivalDateTime.
            // Its duration is Stop1.FlightDurationUntilThisStopInMinute. Only the origin terminal
            // is known, so ArrivalTerminal is null.
            flightDetails.Add(new FlightDetailDTOModel()
            {
                Index = 1,
                Id = null,
                InternalId = flightSegment.Origin.Code + "|" + flightSegment.Stop1.AirportIataCode + "|" + Convert.ToDateTime(flightSegment.DepartureDateTime).ToString("yyyyMMddHHmmss") + "|" + flightSegment.FlightNumber,
                Origin = flightSegment.Origin.Code,
                OriginAirportName = null,
                OriginCity = null,
                Destination = flightSegment.Stop1.AirportIataCode,
                DestinationAirportName = null,
                DestinationCity = null,
                MarketingCarrier = _flightUtilities.GetValidatedAirlineCode(clientId, flightSegment.Airline),
                OperatingCarrier = _flightUtilities.GetValidatedAirlineCode(clientId, flightSegment.Airline),
                FlightNumber = flightSegment.FlightNumber,
                Aircraft = flightSegment.Aircraft,
                Class = flightSegment.FlightClass.BookingCode.Trim(),
                Baggages = GetFlightProposalBaggages(flightSegment.Origin.Code, flightSegment.Stop1.AirportIataCode, flightSegment.DepartureDateTime, flightSegment), //This logic does not become complex and only basic logic is implemented.
                DepartureDateTime = Convert.ToDateTime(flightSegment.DepartureDateTime),
                DepartureDate = Convert.ToDateTime(flightSegment.DepartureDateTime).ToString("yyyy-MM-dd"),
                DepartureDay = Convert.ToDateTime(flightSegment.DepartureDateTime).ToString("ddd d MMM"),
                DepartureTime = Convert.ToDateTime(flightSegment.DepartureDateTime).ToString("HH:mm"),
                DepartureTerminal = flightSegment.Origin.Terminal,
                ArrivalDateTime = Convert.ToDateTime(flightSegment.Stop1.ArrivalDateTime),
                ArrivalDate = Convert.ToDateTime(flightSegment.Stop1.ArrivalDateTime).ToString("yyyy-MM-dd"),
                ArrivalDay = Convert.ToDateTime(flightSegment.Stop1.ArrivalDateTime).ToString("ddd d MMM"),
                ArrivalTime = Convert.ToDateTime(flightSegment.Stop1.ArrivalDateTime).ToString("HH:mm"),
                ArrivalTerminal = null,
                Duration = ConvertMinuteToTime(flightSegment.Stop1.FlightDurationUntilThisStopInMinute),
                Status = flightSegment.FlightClass.AvailableSeat.ToString(),
            });
            // With only Stop1, the second leg runs from Stop1 to the destination.
            if(flightSegment.Stop2 == null)
            {
                // The leg's duration is whatever remains of the segment's Duration after the first
                // flight part and the ground time at Stop1. Example: Duration 300, 120 minutes to
                // Stop1 and 45 minutes on the ground leave 135 minutes, shown as "02:15". Both
                // terminals stay null here.
                flightDetails.Add(new FlightDetailDTOModel()
                {
                    Index = 2,
                    Id = null,
                    InternalId = flightSegment.Stop1.AirportIataCode + "|" + flightSegment.Destination.Code + "|" + Convert.ToDateTime(flightSegment.Stop1.DepartureDateTime).ToString("yyyyMMddHHmmss") + "|" + flightSegment.FlightNumber,
                    Origin = flightSegment.Stop1.AirportIataCode,
                    OriginAirportName = null,
                    OriginCity = null,
                    Destination = flightSegment.Destination.Code,
                    DestinationAirportName = null,
                    DestinationCity = null,
                    MarketingCarrier = _flightUtilities.GetValidatedAirlineCode(clientId, flightSegment.Airline),
                    OperatingCarrier = _flightUtilities.GetValidatedAirlineCode(clientId, flightSegment.Airline),
                    FlightNumber = flightSegment.FlightNumber,
                    Aircraft = flightSegment.Aircraft,
                    Class = flightSegment.FlightClass.BookingCode.Trim(),
                    Baggages = GetFlightProposalBaggages(flightSegment.Stop1.AirportIataCode, flightSegment.Destination.Code, flightSegment.Stop1.DepartureDateTime, flightSegment), //This logic does not become complex and only basic logic is implemented.
                    DepartureDateTime = Convert.ToDateTime(flightSegment.Stop1.DepartureDateTime),
                    DepartureDate = Convert.ToDateTime(flightSegment.Stop1.DepartureDateTime).ToString("yyyy-MM-dd"),
                    DepartureDay = Convert.ToDateTime(flightSegment.Stop1.DepartureDateTime).ToString("ddd d MMM"),
                    DepartureTime = Convert.ToDateTime(flightSegment.Stop1.DepartureDateTime).ToString("HH:mm"),
                    DepartureTerminal = null,
                    ArrivalDateTime = Convert.ToDateTime(flightSegment.ArrivalDateTime),
                    ArrivalDate = Convert.ToDateTime(flightSegment.ArrivalDateTime).ToString("yyyy-MM-dd"),
                    ArrivalDay = Convert.ToDateTime(flightSegment.ArrivalDateTime).ToString("ddd d MMM"),
                    ArrivalTime = Convert.ToDateTime(flightSegment.ArrivalDateTime).ToString("HH:mm"),
                    ArrivalTerminal = null,
                    Duration = ConvertMinuteToTime((flightSegment.Duration - flightSegment.Stop1.FlightDurationUntilThisStopInMinute - flightSegment.Stop1.StopDurationInMinute)),
                    Status = flightSegment.FlightClass.AvailableSeat.ToString(),
                });
            }
            else
            {
                // With two stops, the middle leg runs from Stop1 (departing at
                // Stop1.DepartureDateTime) to Stop2 (arriving at Stop2.ArrivalDateTime). Its
                // duration is Stop2.FlightDurationUntilThisStopInMinute taken as it stands.
                flightDetails.Add(new FlightDetailDTOModel()
                {
                    Index = 2,
                    Id = null,
                    InternalId = flightSegment.Stop1.AirportIataCode + "|" + flightSegment.Stop2.AirportIataCode + "|" + Convert.ToDateTime(flightSegment.Stop1.DepartureDateTime).ToString("yyyyMMddHHmmss") + "|" + flightSegment.FlightNumber,
                    Origin = flightSegment.Stop1.AirportIataCode,
                    OriginAirportName = null,
                    OriginCity = null,
                    Destination = flightSegment.Stop2.AirportIataCode,
                    DestinationAirportName = null,
                    DestinationCity = null,
                    MarketingCarrier = _flightUtilities.GetValidatedAirlineCode(clientId, flightSegment.Airline),
                    OperatingCarrier = _flightUtilities.GetValidatedAirlineCode(clientId, flightSegment.Airline),
                    FlightNumber = flightSegment.FlightNumber,
                    Aircraft = flightSegment.Aircraft,
                    Class = flightSegment.FlightClass.BookingCode.Trim(),
                    Baggages = GetFlightProposalBaggages(flightSegment.Stop1.AirportIataCode, flightSegment.Stop2.AirportIataCode, flightSegment.Stop1.DepartureDateTime, flightSegment), //This logic does not become complex and only basic logic is implemented.
                    DepartureDateTime = Convert.ToDateTime(flightSegment.Stop1.DepartureDateTime),
                    DepartureDate = Convert.ToDateTime(flightSegment.Stop1.DepartureDateTime).ToString("yyyy-MM-dd"),
                    DepartureDay = Convert.ToDateTime(flightSegment.Stop1.DepartureDateTime).ToString("ddd d MMM"),
                    DepartureTime = Convert.ToDateTime(flightSegment.Stop1.DepartureDateTime).ToString("HH:mm"),
                    DepartureTerminal = null,
                    ArrivalDateTime = Convert.ToDateTime(flightSegment.Stop2.ArrivalDateTime),
                    ArrivalDate = Convert.ToDateTime(flightSegment.Stop2.ArrivalDateTime).ToString("yyyy-MM-dd"),
                    ArrivalDay = Convert.ToDateTime(flightSegment.Stop2.ArrivalDateTime).ToString("ddd d MMM"),
                    ArrivalTime = Convert.ToDateTime(flightSegment.Stop2.ArrivalDateTime).ToString("HH:mm"),
                    ArrivalTerminal = null,
                    Duration = ConvertMinuteToTime(flightSegment.Stop2.FlightDurationUntilThisStopInMinute),
                    Status = flightSegment.FlightClass.AvailableSeat.ToString(),
                });
                // The last leg runs from Stop2 to the destination. Its duration subtracts both
                // stops' flight and ground minutes from Duration: 400 - 100 - 30 - 90 - 40 = 140
                // minutes, shown as "02:20". If the subtraction goes below zero,
                // ConvertMinuteToTime yields a negative text such as "-00:30".
                flightDetails.Add(new FlightDetailDTOModel()
                {
                    Index = 3,
                    Id = null,
                    InternalId = flightSegment.Stop2.AirportIataCode + "|" + flightSegment.Destination.Code + "|" + Convert.ToDateTime(flightSegment.Stop2.DepartureDateTime).ToString("yyyyMMddHHmmss") + "|" + flightSegment.FlightNumber,
                    Origin = flightSegment.Stop2.AirportIataCode,
                    OriginAirportName = null,
                    OriginCity = null,
                    Destination = flightSegment.Destination.Code,
                    DestinationAirportName = null,
                    DestinationCity = null,
                    MarketingCarrier = _flightUtilities.GetValidatedAirlineCode(clientId, flightSegment.Airline),
                    OperatingCarrier = _flightUtilities.GetValidatedAirlineCode(clientId, flightSegment.Airline),
                    FlightNumber = flightSegment.FlightNumber,
                    Aircraft = flightSegment.Aircraft,
                    Class = flightSegment.FlightClass.BookingCode.Trim(),
                    Baggages = GetFlightProposalBaggages(flightSegment.Stop2.AirportIataCode, flightSegment.Destination.Code, flightSegment.Stop2.DepartureDateTime, flightSegment), //This logic does not become complex and only basic logic is implemented.
                    DepartureDateTime = Convert.ToDateTime(flightSegment.Stop2.DepartureDateTime),
                    DepartureDate = Convert.ToDateTime(flightSegment.Stop2.DepartureDateTime).ToString("yyyy-MM-dd"),
                    DepartureDay = Convert.ToDateTime(flightSegment.Stop2.DepartureDateTime).ToString("ddd d MMM"),
                    DepartureTime = Convert.ToDateTime(flightSegment.Stop2.DepartureDateTime).ToString("HH:mm"),
                    DepartureTerminal = null,
                    ArrivalDateTime = Convert.ToDateTime(flightSegment.ArrivalDateTime),
                    ArrivalDate = Convert.ToDateTime(flightSegment.ArrivalDateTime).ToString("yyyy-MM-dd"),
                    ArrivalDay = Convert.ToDateTime(flightSegment.ArrivalDateTime).ToString("ddd d MMM"),
                    ArrivalTime = Convert.ToDateTime(flightSegment.ArrivalDateTime).ToString("HH:mm"),
                    ArrivalTerminal = null,
                    Duration = ConvertMinuteToTime((flightSegment.Duration - flightSegment.Stop1.FlightDurationUntilThisStopInMinute - flightSegment.Stop1.StopDurationInMinute - flightSegment.Stop2.FlightDurationUntilThisStopInMinute - flightSegment.Stop2.StopDurationInMinute)),
                    Status = flightSegment.FlightClass.AvailableSeat.ToString(),
                });
            }
        }
        // The list is never empty; it holds one to three legs.
        return flightDetails;
    }

    /// <summary>  
    /// Get Flight Proposal Baggages  
    /// </summary>  
    /// <remarks>  
    /// Adult checked baggage (=> Checkin) <br />
    /// Adult handle baggage (=> Hand) <br />
    /// Child checked baggage (=> Checkin)  <br />
    /// Child handle baggage (=> Hand)  <br />
    /// Infant checked baggage (=> Checkin)  <br />
    /// Infant handle baggage (=> Hand)
    /// </remarks>  
    private List<BaggageDTOModel> GetFlightProposalBaggages(string origin, string destination, string departureDateTime, SepehrFlightSegmentResponseDTOModel flightSegment)
    {
        // Always six rows, covering adult, child and infant, each with "Checkin" then "Hand", even
        // for passenger types that were not requested. All six share the same Id, so a row is told
        // apart only by PassengerType plus BaggageType. The weight unit is fixed to "KG".
        return new List<BaggageDTOModel>(6)
        {
            //Adult checked baggage (=> Checkin)
            new ()
            {
                // The leg's own origin, destination and departure time are passed in, not the
                // segment's, so the Id of each row matches the InternalId of the leg it belongs
                // to.
                Id = origin + "|" + destination + "|" + Convert.ToDateTime(departureDateTime).ToString("yyyyMMddHHmmss") + "|" + flightSegment.FlightNumber,
                From = origin,
                To = destination,
                FlightNo = flightSegment.FlightNumber,
                PassengerType = "Adult",
                BaggageType = "Checkin",
                BaggagePiece = flightSegment.FlightClass.AdultFreeBaggage.CheckedBaggageQuantity.ToString(),
                BaggageWeight = flightSegment.FlightClass.AdultFreeBaggage.CheckedBaggageTotalWeight.ToString(),
                BaggageWeightMeasureUnit = "KG"
            },

            //Adult handle baggage (=> Hand)
            new ()
            {
                Id = origin + "|" + destination + "|" + Convert.ToDateTime(departureDateTime).ToString("yyyyMMddHHmmss") + "|" + flightSegment.FlightNumber,
                From = origin,
                To = destination,
                FlightNo = flightSegment.FlightNumber,
                PassengerType = "Adult",
                BaggageType = "Hand",
                BaggagePiece = flightSegment.FlightClass.AdultFreeBaggage.HandBaggageQuantity.ToString(),
                BaggageWeight = flightSegment.FlightClass.AdultFreeBaggage.HandBaggageTotalWeight.ToString(),
                BaggageWeightMeasureUnit = "KG"
            },

            //Child checked baggage (=> Checkin) 
            new ()
            {
                Id = origin + "|" + destination + "|" + Convert.ToDateTime(departureDateTime).ToString("yyyyMMddHHmmss") + "|" + flightSegment.FlightNumber,
                From = origin,
                To = destination,
                FlightNo = flightSegment.FlightNumber,
                PassengerType = "Child",
                BaggageType = "Checkin",
                BaggagePiece = flightSegment.FlightClass.ChildFreeBaggage.CheckedBaggageQuantity.ToString(),
                BaggageWeight = flightSegment.FlightClass.ChildFreeBaggage.CheckedBaggageTotalWeight.ToString(),
                BaggageWeightMeasureUnit = "KG"
            },

            //Child handle baggage (=> Hand) 
            new ()
            {
                Id = origin + "|" + destination + "|" + Convert.ToDateTime(departureDateTime).ToString("yyyyMMddHHmmss") + "|" + flightSegment.FlightNumber,
                From = origin,
                To = destination,
                FlightNo = flightSegment.FlightNumber,
                PassengerType = "Child",
                BaggageType = "Hand",
                BaggagePiece = flightSegment.FlightClass.ChildFreeBaggage.HandBaggageQuantity.ToString(),
                BaggageWeight = flightSegment.FlightClass.ChildFreeBaggage.HandBaggageTotalWeight.ToString(),
                BaggageWeightMeasureUnit = "KG"
            },

            //Infant checked baggage (=> Checkin) 
            new ()
            {
                Id = origin + "|" + destination + "|" + Convert.ToDateTime(departureDateTime).ToString("yyyyMMddHHmmss") + "|" + flightSegment.FlightNumber,
                From = origin,
                To = destination,
                FlightNo = flightSegment.FlightNumber,
                PassengerType = "Infant",
                BaggageType = "Checkin",
                BaggagePiece = flightSegment.FlightClass.InfantFreeBaggage.CheckedBaggageQuantity.ToString(),
                BaggageWeight = flightSegment.FlightClass.InfantFreeBaggage.CheckedBaggageTotalWeight.ToString(),
                BaggageWeightMeasureUnit = "KG"
            },

            //Infant handle baggage (=> Hand) 
            new ()
            {
                Id = origin + "|" + destination + "|" + Convert.ToDateTime(departureDateTime).ToString("yyyyMMddHHmmss") + "|" + flightSegment.FlightNumber,
                From = origin,
                To = destination,
                FlightNo = flightSegment.FlightNumber,
                PassengerType = "Infant",
                BaggageType = "Hand",
                BaggagePiece = flightSegment.FlightClass.InfantFreeBaggage.HandBaggageQuantity.ToString(),
                BaggageWeight = flightSegment.FlightClass.InfantFreeBaggage.HandBaggageTotalWeight.ToString(),
                BaggageWeightMeasureUnit = "KG"
            }
        };
    }
    #endregion
}
