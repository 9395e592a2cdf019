/*
 * Turns one supplier flight-search result into the system's common search response, keeping the
 * raw request, response, headers and timing next to the mapped proposals. The MediatR handler
 * builds one-way proposals from flights whose segmentNumber is 1, one proposal per offer, and
 * round-trip proposals from flights whose segmentNumber is 3, one proposal per flight that
 * combines its first and last offers. It then keeps the one-way list when it has entries and
 * otherwise the round-trip list. Finally it appends the fare type to each proposal's reference id
 * and merges checked and hand baggage into one list per flight detail. No state is kept between
 * calls.
 */
using Application.DTOs.Api.Flights.AirviaTech.FlightSearch;
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.AirviaTech.Search.Commands;
using Application.Utilities;
using MediatR;
using Newtonsoft.Json;

namespace Application.UseCases.Api.Flights.AirviaTech.Search.Handlers.Commands;
/// <summary>
/// Has no fields, so one instance can serve any number of commands. All input arrives on the
/// command. AirviaTechSearchResponse and ClientProvider are dereferenced without checks, so they
/// must be non-null. Only the parsed Response inside the supplier result, and its flights and
/// messages, are null-guarded.
/// </summary>
public class AirviaTechCreateSystemBaseFlightSearchResponseCommandHandler : IRequestHandler<AirviaTechCreateSystemBaseFlightSearchResponseCommand, FlightSearchBaseResponseDTOModel>
{
    /// <summary>
    /// Builds the whole response in one object initializer, then post-processes it below.
    /// Successful mirrors IsSuccess, and ErrorCode is the first message's code turned into a
    /// string. ProviderRequest is the request object re-serialized with Newtonsoft, not the bytes
    /// sent. Passenger codes are compared upper-cased: INF maps to Infant, CHD to Child and any
    /// other code to Adult. In one-way pricing, each person fare with a positive count is divided
    /// by that count. For example, ADT with count 2 and totalAmount 301 gives 150.5 before
    /// MathProvider.RoundDown to two places. A type missing from personFares gets a count of 0.
    /// </summary>
    public Task<FlightSearchBaseResponseDTOModel> Handle(AirviaTechCreateSystemBaseFlightSearchResponseCommand inputParams, CancellationToken cancellationToken)
    {
        // Every supplier call yields a result with the request, response, headers and timing
        // filled in, whether or not it succeeded. Error code and text come from the first message
        // only; a null or empty messages list leaves both of them null.
        var result = new FlightSearchBaseResponseDTOModel
        {
            Successful = inputParams.AirviaTechSearchResponse.IsSuccess,
            ErrorCode = inputParams.AirviaTechSearchResponse.Response?.messages?.FirstOrDefault()?.code.ToString(),
            ErrorMessage = inputParams.AirviaTechSearchResponse.Response?.messages?.FirstOrDefault()?.text,
            ProviderId = inputParams.ClientProvider.ProviderId,
            ProviderRequestUrl = inputParams.AirviaTechSearchResponse.RequestUrl,
            ProviderRequestHeaders = inputParams.AirviaTechSearchResponse.RequestHeaders,
            ProviderResponseHeaders = inputParams.AirviaTechSearchResponse.ResponseHeaders,
            ProviderRequest = JsonConvert.SerializeObject(inputParams.AirviaTechSearchRequest),
            ProviderResponse = inputParams.AirviaTechSearchResponse.Content,
            ExecTime = inputParams.AirviaTechSearchResponse.ElapsedMilliseconds,
            FlightProposals_OW = inputParams.AirviaTechSearchResponse.Response?.flights?
                .Where(c => c.segmentNumber == 1)
                .SelectMany(flight => flight.offers
                    .Select(offer => new { Flight = flight, Offer = offer }))
                .Select(offer => new FlightProposalBaseDTOModel()
                {
                    ProviderReferenceId = offer.Offer.offerId,
                    ProviderId = inputParams.ClientProvider.ProviderId,
                    Type = 1,
                    System = offer.Offer.provider.displayName,
                    IsCharter = offer.Offer.provider.providerType.ToLower() == "charter",
                    ReservationType = "Unknown",
                    RefundMethod = "Unknown",
                    AdultCount = offer.Offer.personFares.FirstOrDefault(c => c.requestedPassengerType.ToUpper() == "ADT")?.passengerCount ?? 0,
                    ChildCount = offer.Offer.personFares.FirstOrDefault(c => c.requestedPassengerType.ToUpper() == "CHD")?.passengerCount ?? 0,
                    InfantCount = offer.Offer.personFares.FirstOrDefault(c => c.requestedPassengerType.ToUpper() == "INF")?.passengerCount ?? 0,
                    FareType = $"{string.Join("&", offer.Offer.personFares.First().fareComponents.Select(d => d.fareBasis.fareBasisCode))}|0",
                    TotalRef = Convert.ToDecimal(offer.Offer.totalPrice.totalAmount),
                    TotalFare = Convert.ToDecimal(offer.Offer.totalPrice.baseFare),
                    TotalTax = Convert.ToDecimal(offer.Offer.totalPrice.tax),
                    Pricing = offer.Offer.personFares.Where(c => c.passengerCount > 0).Select(personFare => new PricingBaseDTOModel
                    {
                        PaxType = personFare.requestedPassengerType.ToUpper() == "INF" ? "Infant" : (personFare.requestedPassengerType.ToUpper() == "CHD" ? "Child" : "Adult"),
                        TotalRef = MathProvider.RoundDown(Convert.ToDecimal(personFare.price.totalAmount) / personFare.passengerCount, 2),
                        Fare = MathProvider.RoundDown(Convert.ToDecimal(personFare.price.baseFare) / personFare.passengerCount, 2),
                        Tax = MathProvider.RoundDown(Convert.ToDecimal(personFare.price.tax) / personFare.passengerCount, 2),
                        PricingMessages = null,
                    }).ToList(),
                    FlightGroups = new List<FlightGroupBaseDTOModel>{

                        new FlightGroupBaseDTOModel()
                        {
                            // Each offer of a one-way flight becomes its own proposal with exactly
                            // one group, which holds all of that flight's segments in supplier
                            // order. The airline comes from the first segment, and stops and
                            // duration are sums of waitingTimeMinute and durationTimeMinute over
                            // the segments. Class, cabin and seat count come from the first fare
                            // component of the first person fare, so every detail shows the same
                            // Class and Status even when later components differ. Baggage is
                            // matched to each segment by segmentId, across person fares with a
                            // positive count. First throws on an empty segments, personFares or
                            // fareComponents list, and that exception ends the whole handler.
                            AirlineCode = offer.Flight.segments.First().marketingAirline.code,
                            AirlineName = offer.Flight.segments.First().marketingAirline.name,
                            TimeOfStop = offer.Flight.segments.Sum(c => c.waitingTimeMinute),
                            DurationTotalMinutes = offer.Flight.segments.Sum(c => c.durationTimeMinute),
                            ClassType = offer.Offer.personFares.First().fareComponents.First().fareBasis.classCode,
                            ClassTypeName = offer.Offer.personFares.First().fareComponents.First().fareBasis.cabinType,
                            Class = offer.Offer.personFares.First().fareComponents.First().fareBasis.classCode,
                            FlightDetails = offer.Flight.segments.Select(segment => new FlightDetailBaseDTOModel()
                            {
                                InternalId = Guid.NewGuid().ToString(),
                                Origin = segment.departureAirport,
                                Destination = segment.arrivalAirport,
                                MarketingCarrier = segment.marketingAirline.code,
                                OperatingCarrier = segment.operatingAirline.code,
                                FlightNumber = segment.flightNumber,
                                Aircraft = segment.aircraft,
                                Class = offer.Offer.personFares.First().fareComponents.First().fareBasis.classCode,
                                Baggages_Checked = offer.Offer.personFares.Where(c => c.passengerCount > 0).SelectMany(personFare => personFare.fareComponents.Where(c => c.segmentId == segment.segmentId && c.checkedBaggageAllowance != null)
                                    .Select(baggage => new BaggageBaseDTOModel()
                                    {
                                        PassengerType = personFare.requestedPassengerType.ToUpper() == "INF" ? "Infant" : (personFare.requestedPassengerType.ToUpper() == "CHD" ? "Child" : "Adult"),
                                        BaggageType = "Checkin",
                                        BaggagePiece = baggage.checkedBaggageAllowance.unitType.ToLower() == "k" ? (baggage.checkedBaggageAllowance.value > 0 ? "1" : "0") : baggage.checkedBaggageAllowance.value.ToString(),
                                        BaggageWeight = baggage.checkedBaggageAllowance.unitType.ToLower() == "k" ? baggage.checkedBaggageAllowance.value.ToString() : (baggage.checkedBaggageAllowance.value > 0 ? (personFare.requestedPassengerType.ToUpper() == "INF" ? "5" : "20") : "0"),
                                        BaggageWeightMeasureUnit = "KG",
                                        IsCalculated = baggage.checkedBaggageAllowance.unitType.ToLower() != "k" && baggage.checkedBaggageAllowance.value == 0
                                    })
                                ).ToList(),
                                Baggages_Hand = offer.Offer.personFares.Where(c => c.passengerCount > 0).SelectMany(personFare => personFare.fareComponents.Where(c => c.segmentId == segment.segmentId && c.handBaggageAllowance != null)
                                    .Select(baggage => new BaggageBaseDTOModel()
                                    {
                                        PassengerType = personFare.requestedPassengerType.ToUpper() == "INF" ? "Infant" : (personFare.requestedPassengerType.ToUpper() == "CHD" ? "Child" : "Adult"),
                                        BaggageType = "Hand",
                                        BaggagePiece = baggage.handBaggageAllowance.unitType.ToLower() == "k" ? baggage.handBaggageAllowance.value > 0 ? "1" : "0" : baggage.handBaggageAllowance.value.ToString(),
                                        BaggageWeight = baggage.handBaggageAllowance.unitType.ToLower() == "k" ? baggage.handBaggageAllowance.value.ToString() : baggage.handBaggageAllowance.value > 0 ? "5" : "0",
                                        BaggageWeightMeasureUnit = "KG",
                                        IsCalculated = baggage.handBaggageAllowance.unitType.ToLower() != "k" && baggage.handBaggageAllowance.value == 0
                                    })
                                ).ToList(),
                                DepartureDateTime = segment.departureDateTime,
                                DepartureTerminal = segment.departureTerminal,
                                ArrivalDateTime = segment.arrivalDateTime,
                                ArrivalTerminal = segment.arrivalTerminal,
                                DurationTotalMinutes = segment.durationTimeMinute,
                                Status = offer.Offer.personFares.First().fareComponents.First().fareBasis.seatLeft.ToString(),
                            }).ToList(),
                        }
                    },
                    ProviderCurrency = offer.Offer.totalPrice.currencyCode
                }).ToList(),
            FlightProposals_RT = inputParams.AirviaTechSearchResponse.Response?.flights?
                .Where(c => c.segmentNumber == 3)
                .Select(flight => new FlightProposalBaseDTOModel()
                {
                    ProviderReferenceId = $"{flight.offers.First().offerId}&{flight.offers.Last().offerId}",
                    ProviderId = inputParams.ClientProvider.ProviderId,
                    Type = 2,
                    System = $"{flight.offers.First().provider.displayName}{(flight.offers.First().provider.displayName != flight.offers.Last().provider.displayName ? "-" + flight.offers.Last().provider.displayName : "")}",
                    IsCharter = flight.offers.First().provider.providerType.ToLower() == "charter" || flight.offers.Last().provider.providerType.ToLower() == "charter",
                    ReservationType = "Unknown",
                    RefundMethod = "Unknown",
                    AdultCount = flight.offers.First().personFares.FirstOrDefault(c => c.requestedPassengerType.ToUpper() == "ADT")?.passengerCount ?? 0,
                    ChildCount = flight.offers.First().personFares.FirstOrDefault(c => c.requestedPassengerType.ToUpper() == "CHD")?.passengerCount ?? 0,
                    InfantCount = flight.offers.First().personFares.FirstOrDefault(c => c.requestedPassengerType.ToUpper() == "INF")?.passengerCount ?? 0,
                    FareType = $"{string.Join("&", flight.offers.SelectMany(o => o.personFares.First().fareComponents).Select(c => c.fareBasis.fareBasisCode))}|0",
                    TotalRef = Convert.ToDecimal(flight.offers.Sum(c => c.totalPrice.totalAmount)),
                    TotalFare = Convert.ToDecimal(flight.offers.Sum(c => c.totalPrice.baseFare)),
                    TotalTax = Convert.ToDecimal(flight.offers.Sum(c => c.totalPrice.tax)),
                    Pricing = flight.offers
                        .SelectMany(offer => offer.personFares)
                        .GroupBy(f => f.requestedPassengerType)
                        .Select(groupedPersonFare => new
                        {
                            RequestedPassengerType = groupedPersonFare.Key,
                            PassengerCount = groupedPersonFare.Min(c => c.passengerCount),
                            SumOfTotalAmount = groupedPersonFare.Sum(c => c.price.totalAmount),
                            SumOfBaseFare = groupedPersonFare.Sum(c => c.price.baseFare),
                            SumOfTax = groupedPersonFare.Sum(c => c.price.tax),
                        })
                        .Where(c => c.PassengerCount > 0)
                        .Select(personFare => new PricingBaseDTOModel
                        {
                            PaxType = personFare.RequestedPassengerType.ToUpper() == "INF" ? "Infant" : (personFare.RequestedPassengerType.ToUpper() == "CHD" ? "Child" : "Adult"),
                            TotalRef = MathProvider.RoundDown(Convert.ToDecimal(personFare.SumOfTotalAmount) / personFare.PassengerCount, 2),
                            Fare = MathProvider.RoundDown(Convert.ToDecimal(personFare.SumOfBaseFare) / personFare.PassengerCount, 2),
                            Tax = MathProvider.RoundDown(Convert.ToDecimal(personFare.SumOfTax) / personFare.PassengerCount, 2),
                            PricingMessages = null,
                        }).ToList(),
                    FlightGroups = new List<FlightGroupBaseDTOModel>{

                        new FlightGroupBaseDTOModel()
                        {
                            // Round-trip pricing, built just above, groups the person fares of all
                            // offers by requestedPassengerType as sent, which is case-sensitive.
                            // It takes the smallest count in each group and divides the summed
                            // amounts by it. For example, ADT fares of 200 and 150, each with
                            // count 2, give 350 / 2 = 175 per adult. Groups whose minimum count is
                            // 0 are dropped. For the flight groups, segments numbered 1 pair with
                            // the first offer and segments numbered 2 with the last offer, for
                            // class, seat count and baggage. Where(...).First() throws when no
                            // segment carries that number, and a single-offer flight uses that
                            // offer for both groups.
                            AirlineCode = flight.segments.Where(c => c.segmentNumber == 1).First().marketingAirline.code,
                            AirlineName = flight.segments.Where(c => c.segmentNumber == 1).First().marketingAirline.name,
                            TimeOfStop = flight.segments.Where(c => c.segmentNumber == 1).Sum(c => c.waitingTimeMinute),
                            DurationTotalMinutes = flight.segments.Where(c => c.segmentNumber == 1).Sum(c => c.durationTimeMinute),
                            ClassType = flight.offers.First().personFares.First().fareComponents.First().fareBasis.classCode,
                            ClassTypeName = flight.offers.First().personFares.First().fareComponents.First().fareBasis.cabinType,
                            Class = flight.offers.First().personFares.First().fareComponents.First().fareBasis.classCode,
                            FlightDetails = flight.segments.Where(c => c.segmentNumber == 1).Select(segment => new FlightDetailBaseDTOModel()
                            {
                                InternalId = Guid.NewGuid().ToString(),
                                Origin = segment.departureAirport,
                                Destination = segment.arrivalAirport,
                                MarketingCarrier = segment.marketingAirline.code,
                                OperatingCarrier = segment.operatingAirline.code,
                                FlightNumber = segment.flightNumber,
                                Aircraft = segment.aircraft,
                                Class = flight.offers.First().personFares.First().fareComponents.First().fareBasis.classCode,
                                Baggages_Checked = flight.offers.First().personFares.Where(c => c.passengerCount > 0).SelectMany(personFare => personFare.fareComponents.Where(c => c.segmentId == segment.segmentId && c.checkedBaggageAllowance != null)
                                    .Select(baggage => new BaggageBaseDTOModel()
                                    {
                                        PassengerType = personFare.requestedPassengerType.ToUpper() == "INF" ? "Infant" : (personFare.requestedPassengerType.ToUpper() == "CHD" ? "Child" : "Adult"),
                                        BaggageType = "Checkin",
                                        BaggagePiece = baggage.checkedBaggageAllowance.unitType.ToLower() == "k" ? (baggage.checkedBaggageAllowance.value > 0 ? "1" : "0") : baggage.checkedBaggageAllowance.value.ToString(),
                                        BaggageWeight = baggage.checkedBaggageAllowance.unitType.ToLower() == "k" ? baggage.checkedBaggageAllowance.value.ToString() : (baggage.checkedBaggageAllowance.value > 0 ? (personFare.requestedPassengerType.ToUpper() == "INF" ? "5" : "20") : "0"),
                                        BaggageWeightMeasureUnit = "KG",
                                        IsCalculated = baggage.checkedBaggageAllowance.unitType.ToLower() != "k" && baggage.checkedBaggageAllowance.value == 0
                                    })
                                ).ToList(),
                                Baggages_Hand = flight.offers.First().personFares.Where(c => c.passengerCount > 0).SelectMany(personFare => personFare.fareComponents.Where(c => c.segmentId == segment.segmentId && c.handBaggageAllowance != null)
                                    .Select(baggage => new BaggageBaseDTOModel()
                                    {
                                        PassengerType = personFare.requestedPassengerType.ToUpper() == "INF" ? "Infant" : (personFare.requestedPassengerType.ToUpper() == "CHD" ? "Child" : "Adult"),
                                        BaggageType = "Hand",
                                        BaggagePiece = baggage.handBaggageAllowance.unitType.ToLower() == "k" ? baggage.handBaggageAllowance.value > 0 ? "1" : "0" : baggage.handBaggageAllowance.value.ToString(),
                                        BaggageWeight = baggage.handBaggageAllowance.unitType.ToLower() == "k" ? baggage.handBaggageAllowance.value.ToString() : baggage.handBaggageAllowance.value > 0 ? "5" : "0",
                                        BaggageWeightMeasureUnit = "KG",
                                        IsCalculated = baggage.handBaggageAllowance.unitType.ToLower() != "k" && baggage.handBaggageAllowance.value == 0
                                    })
                                ).ToList(),
                                DepartureDateTime = segment.departureDateTime,
                                DepartureTerminal = segment.departureTerminal,
                                ArrivalDateTime = segment.arrivalDateTime,
                                ArrivalTerminal = segment.arrivalTerminal,
                                DurationTotalMinutes = segment.durationTimeMinute,
                                Status = flight.offers.First().personFares.First().fareComponents.First().fareBasis.seatLeft.ToString(),
                            }).ToList(),
                        },
                        new FlightGroupBaseDTOModel()
                        {
                            AirlineCode = flight.segments.Where(c => c.segmentNumber == 2).First().marketingAirline.code,
                            AirlineName = flight.segments.Where(c => c.segmentNumber == 2).First().marketingAirline.name,
                            TimeOfStop = flight.segments.Where(c => c.segmentNumber == 2).Sum(c => c.waitingTimeMinute),
                            DurationTotalMinutes = flight.segments.Where(c => c.segmentNumber == 2).Sum(c => c.durationTimeMinute),
                            ClassType = flight.offers.Last().personFares.First().fareComponents.First().fareBasis.classCode,
                            ClassTypeName = flight.offers.Last().personFares.First().fareComponents.First().fareBasis.cabinType,
                            Class = flight.offers.Last().personFares.First().fareComponents.First().fareBasis.classCode,
                            FlightDetails = flight.segments.Where(c => c.segmentNumber == 2).Select(segment => new FlightDetailBaseDTOModel()
                            {
                                InternalId = segment.segmentId,
                                Origin = segment.departureAirport,
                                Destination = segment.arrivalAirport,
                                MarketingCarrier = segment.marketingAirline.code,
                                OperatingCarrier = segment.operatingAirline.code,
                                FlightNumber = segment.flightNumber,
                                Aircraft = segment.aircraft,
                                Class = flight.offers.Last().personFares.First().fareComponents.First().fareBasis.classCode,
                               Baggages_Checked = flight.offers.Last().personFares.Where(c => c.passengerCount > 0).SelectMany(personFare => personFare.fareComponents.Where(c => c.segmentId == segment.segmentId && c.checkedBaggageAllowance != null)
                                    .Select(baggage => new BaggageBaseDTOModel()
                                    {
                                        PassengerType = personFare.requestedPassengerType.ToUpper() == "INF" ? "Infant" : (personFare.requestedPassengerType.ToUpper() == "CHD" ? "Child" : "Adult"),
                                        BaggageType = "Checkin",
                                        BaggagePiece = baggage.checkedBaggageAllowance.unitType.ToLower() == "k" ? (baggage.checkedBaggageAllowance.value > 0 ? "1" : "0") : baggage.checkedBaggageAllowance.value.ToString(),
                                        BaggageWeight = baggage.checkedBaggageAllowance.unitType.ToLower() == "k" ? baggage.checkedBaggageAllowance.value.ToString() : (baggage.checkedBaggageAllowance.value > 0 ? (personFare.requestedPassengerType.ToUpper() == "INF" ? "5" : "20") : "0"),
                                        BaggageWeightMeasureUnit = "KG",
                                        IsCalculated = baggage.checkedBaggageAllowance.unitType.ToLower() != "k" && baggage.checkedBaggageAllowance.value == 0
                                    })
                                ).ToList(),
                                Baggages_Hand = flight.offers.Last().personFares.Where(c => c.passengerCount > 0).SelectMany(personFare => personFare.fareComponents.Where(c => c.segmentId == segment.segmentId && c.handBaggageAllowance != null)
                                    .Select(baggage => new BaggageBaseDTOModel()
                                    {
                                        PassengerType = personFare.requestedPassengerType.ToUpper() == "INF" ? "Infant" : (personFare.requestedPassengerType.ToUpper() == "CHD" ? "Child" : "Adult"),
                                        BaggageType = "Hand",
                                        BaggagePiece = baggage.handBaggageAllowance.unitType.ToLower() == "k" ? baggage.handBaggageAllowance.value > 0 ? "1" : "0" : baggage.handBaggageAllowance.value.ToString(),
                                        BaggageWeight = baggage.handBaggageAllowance.unitType.ToLower() == "k" ? baggage.handBaggageAllowance.value.ToString() : baggage.handBaggageAllowance.value > 0 ? "5" : "0",
                                        BaggageWeightMeasureUnit = "KG",
                                        IsCalculated = baggage.handBaggageAllowance.unitType.ToLower() != "k" && baggage.handBaggageAllowance.value == 0
                                    })
                                ).ToList(),
                                DepartureDateTime = segment.departureDateTime,
                                DepartureTerminal = segment.departureTerminal,
                                ArrivalDateTime = segment.arrivalDateTime,
                                ArrivalTerminal = segment.arrivalTerminal,
                                DurationTotalMinutes = segment.durationTimeMinute,
                                Status = flight.offers.Last().personFares.First().fareComponents.First().fareBasis.seatLeft.ToString(),
                            }).ToList(),
                        }
                    },
                    ProviderCurrency = flight.offers.First().totalPrice.currencyCode,
                    GroupKey = $"{string.Join("&", flight.offers.First().groupKeys)}|{string.Join("&", flight.offers.Last().groupKeys)}"
                }).ToList(),
        };

        // One-way proposals win whenever that list has any entry; only otherwise is the round-trip
        // list used, even when it is empty or null. A response holding both kinds therefore
        // exposes only the one-way ones in FlightProposals, while both separate lists stay set on
        // the result. When Response or its flights is null, both lists are null, and so
        // FlightProposals is null too.
        result.FlightProposals = result.FlightProposals_OW != null && result.FlightProposals_OW.Any()
            ? result.FlightProposals_OW
            : result.FlightProposals_RT;

        // Skips post-processing when nothing was mapped, for example a failed call that returned
        // no flights. In that case the result goes back with FlightProposals null or empty and the
        // error fields from the first supplier message.
        if (result.FlightProposals != null && result.FlightProposals.Any())
        {
            // The proposals are edited in place rather than rebuilt. This loop must run only once
            // per result, because a second pass would append the fare type to the reference id
            // again.
            foreach (var fp in result.FlightProposals)
            {
                // Appending the fare type lets the reference id alone tell fares apart. For a
                // one-way offer with offerId A and fare basis codes X and Y, FareType is X&Y|0 and
                // the id becomes A|X&Y|0. A round-trip id already joins the first and last offer
                // ids with &, so it becomes A&B| followed by the fare basis codes of every offer.
                // That proposal also joins both provider names with - when they differ, is charter
                // if either offer is, sums totalPrice over its offers and builds GroupKey from
                // both offers' groupKeys.
                fp.ProviderReferenceId += "|" + fp.FareType;
                // One-way proposals have one group and round-trip proposals two. Every
                // FlightGroups and FlightDetails list is built non-null by ToList above, so these
                // loops need no null checks.
                foreach (var item in fp.FlightGroups)
                {
                    // Every segment of every group gets the merge below. Details carry a fresh
                    // Guid as InternalId on each call, except those in the second round-trip
                    // group, which reuse the supplier segmentId.
                    foreach (var item_fd in item.FlightDetails)
                    {
                        // Checked baggage comes first in the merged list. The rule for each entry:
                        // unitType k, in any case, means weight, so the piece count is 1 when
                        // value is above 0 and the weight is value itself. Any other unit means
                        // pieces, so the piece count is value, and the weight is 20, or 5 for
                        // infants, or 0 when value is 0. IsCalculated marks a non-k entry whose
                        // value is 0. For example, unit P with value 2 for ADT gives piece 2,
                        // weight 20, not calculated.
                        item_fd.Baggages = item_fd.Baggages_Checked;
                        // Concat followed by ToList makes a new list, so Baggages_Checked keeps
                        // only checked entries while Baggages ends with the hand entries after
                        // them. Hand entries follow the same k rule, except that a non-k unit with
                        // value above 0 gets a fixed weight of 5 for every passenger type. Both
                        // lists come from ToList above, so at worst they are empty, never null.
                        item_fd.Baggages = item_fd.Baggages.Concat(item_fd.Baggages_Hand).ToList();
                    }
                }
            }
        }

        // All work is synchronous, so the result is wrapped in an already completed task.
        // cancellationToken is never checked. An exception during mapping is thrown straight from
        // Handle rather than returned as a faulted task.
        return Task.FromResult(result);
    }
}
