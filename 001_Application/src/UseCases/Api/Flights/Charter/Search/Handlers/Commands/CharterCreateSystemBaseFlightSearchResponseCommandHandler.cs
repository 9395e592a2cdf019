/*
 * Converts one charter provider search response, together with the request that produced it and
 * the calling provider client, into the shared flight search result model. The request is
 * serialized to JSON with Newtonsoft.Json and kept next to the provider's raw content, headers,
 * URL and elapsed time. Each trip becomes one proposal. Within a proposal, each itinerary becomes
 * a flight group and each segment of that itinerary becomes a flight detail. Class, seat and
 * baggage values come from the first offer of each itinerary, while totals and per-passenger
 * pricing are sums over every offer.
 */
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.Charter.Search.Commands;
using MediatR;
using Newtonsoft.Json;

namespace Application.UseCases.Api.Flights.Charter.Search.Handlers.Commands;

/// <summary>
/// MediatR routes a sent CharterCreateSystemBaseFlightSearchResponseCommand to Handle through the
/// IRequestHandler contract. The class declares no fields, so no state carries over between calls
/// and each call builds a new result object.
/// </summary>
public class CharterCreateSystemBaseFlightSearchResponseCommandHandler : IRequestHandler<CharterCreateSystemBaseFlightSearchResponseCommand, FlightSearchBaseResponseDTOModel>
{
    /// <summary>
    /// Maps a charter search response onto the common search result without awaiting anything, so
    /// the value is wrapped with Task.FromResult. The error code and message are read from the
    /// first response message before the null-conditional Trips lookup. When Response or its
    /// Messages are missing or empty, both are left null and the trips are still mapped.
    /// When Result is null, FlightProposals is null rather than an empty list.
    /// </summary>
    public Task<FlightSearchBaseResponseDTOModel> Handle(CharterCreateSystemBaseFlightSearchResponseCommand inputParams, CancellationToken cancellationToken)
    {
        // The trip's ProviderReferenceId joins TripKey and every offer key of every itinerary; for
        // example, trip "T1" with offers "A" and "B" gives "T1|A&B". Type is 1 only for the exact
        // string "OneWay" and 2 for anything else. Baggage weight is pieces times max weight per
        // piece, so 2 pieces of 23 give "46". Any baggage type other than "Hand" is reported as
        // "Checkin". Each segment gets a fresh GUID, so InternalId differs on every call even for
        // the same response.
        var baseFlightSearch = new FlightSearchBaseResponseDTOModel()
        {
            Successful = inputParams.CharterSearchResponse.IsSuccess,
            ErrorCode = inputParams.CharterSearchResponse.Response?.Messages?.FirstOrDefault()?.Code.ToString(),
            ErrorMessage = inputParams.CharterSearchResponse.Response?.Messages?.FirstOrDefault()?.Detail.ToString(),
            ProviderId = inputParams.ClientProvider.ProviderId,
            ProviderRequestUrl = inputParams.CharterSearchResponse.RequestUrl,
            ProviderRequestHeaders = inputParams.CharterSearchResponse.RequestHeaders,
            ProviderResponseHeaders = inputParams.CharterSearchResponse.ResponseHeaders,
            ProviderRequest = JsonConvert.SerializeObject(inputParams.CharterSearchRequest),
            ProviderResponse = inputParams.CharterSearchResponse.Content,
            ExecTime = inputParams.CharterSearchResponse.ElapsedMilliseconds,
            FlightProposals = inputParams.CharterSearchResponse.Response?.Result?.Trips.Select(c => new FlightProposalBaseDTOModel
            {
                ProviderReferenceId = c.TripKey + "|" + string.Join("&",
                    c.Itineraries.SelectMany(o => o.Offers)
                        .Select(p => p.OfferKey)),
                ProviderId = inputParams.ClientProvider.ProviderId,
                Type = c.TripType == "OneWay" ? 1 : 2,
                System = inputParams.ClientProvider.ProviderId.ToString(),
                IsCharter = true,
                ReservationType = "Hold",
                RefundMethod = "Offline",
                AdultCount = inputParams.CharterSearchRequest.PassengerCount.Adult,
                ChildCount = inputParams.CharterSearchRequest.PassengerCount.Child,
                InfantCount = inputParams.CharterSearchRequest.PassengerCount.Infant,
                FareType = null,
                TotalRef = c.Itineraries.SelectMany(r => r.Offers).Sum(d => d.PriceSummary.FinalAmount),
                TotalFare = c.Itineraries.SelectMany(t => t.Offers).Sum(d => d.PriceSummary.BaseFare),
                TotalTax = c.Itineraries.SelectMany(v => v.Offers).Sum(d => d.PriceSummary.Tax),
                FlightGroups = c.Itineraries?.Select((g, index) => new FlightGroupBaseDTOModel
                {
                    AirlineCode = g.ValidatingAirline.Code,
                    AirlineName = g.ValidatingAirline.Name,
                    TimeOfStop = g.TotalLayoverDuration,
                    DurationTotalMinutes = g.TotalDuration,
                    ClassType = g.Offers.First().BookingClass,
                    ClassTypeName = g.Offers.First().CabinClass,
                    Class = g.Offers.First().BookingClass,
                    FlightDetails = g.Segments.Select(s => new FlightDetailBaseDTOModel
                    {
                        InternalId = Guid.NewGuid().ToString(),
                        Class = g.Offers.First().BookingClass,
                        Destination = s.Destination.AirportCode,
                        Origin = s.Origin.AirportCode,
                        OperatingCarrier = s.OperatingAirline.Code,
                        MarketingCarrier = s.MarketingAirline.Code,
                        FlightNumber = s.FlightNumber,
                        Status = g.Offers.First().AvailableSeats.ToString(),
                        DurationTotalMinutes = s.Duration,
                        Aircraft = s.Aircraft,
                        DepartureDateTime = s.DepartureDateTime,
                        ArrivalDateTime = s.ArrivalDateTime,
                        Baggages = g.Offers.First()
                            .BaggageAllowances.Select(b => new BaggageBaseDTOModel
                            {
                                BaggagePiece = b.PieceCount.ToString(),
                                BaggageType = b.BaggageType == "Hand" ? b.BaggageType : "Checkin",
                                BaggageWeight = (b.PieceCount * b.MaxWeightPerPiece).ToString(),
                                IsCalculated = false,
                                BaggageWeightMeasureUnit = b.WeightUnit,
                                PassengerType = b.PassengerType
                            })
                            .ToList()
                    }).ToList()
                }).ToList(),
                Pricing = new List<PricingBaseDTOModel>
                {
                    new PricingBaseDTOModel
                    {
                        // Pricing always holds exactly three entries, for Adult, Child and Infant,
                        // even when a passenger count is zero. Each entry sums price breakdowns
                        // whose PassengerType matches the literal exactly, so breakdowns with any
                        // other type string are left out of every entry. A type with no matching
                        // breakdowns gets 0 from Sum. Trip-level TotalRef, TotalFare and TotalTax
                        // use the offers' PriceSummary instead, so they need not equal the sum of
                        // these entries. For example, outbound and return offers with final
                        // amounts 100 and 120 give a trip TotalRef of 220.
                        PaxType = "Adult",  
                        TotalRef = c.Itineraries
                            .SelectMany(x => x.Offers)
                            .SelectMany(x => x.PriceBreakdowns)
                            .Where(x => x.PassengerType == "Adult")
                            .Sum(x => x.PriceInfo.FinalAmount),  
                        Fare = c.Itineraries
                            .SelectMany(x => x.Offers)
                            .SelectMany(x => x.PriceBreakdowns)
                            .Where(x => x.PassengerType == "Adult")
                            .Sum(x => x.PriceInfo.BaseFare),  
                        Tax = c.Itineraries
                            .SelectMany(x => x.Offers)
                            .SelectMany(x => x.PriceBreakdowns)
                            .Where(x => x.PassengerType == "Adult")
                            .Sum(x => x.PriceInfo.Tax)  
                    },
                    new PricingBaseDTOModel
                    {
                        PaxType = "Child",  
                        TotalRef = c.Itineraries
                            .SelectMany(x => x.Offers)
                            .SelectMany(x => x.PriceBreakdowns)
                            .Where(x => x.PassengerType == "Child")
                            .Sum(x => x.PriceInfo.FinalAmount),  
                        Fare = c.Itineraries
                            .SelectMany(x => x.Offers)
                            .SelectMany(x => x.PriceBreakdowns)
                            .Where(x => x.PassengerType == "Child")
                            .Sum(x => x.PriceInfo.BaseFare),  
                        Tax = c.Itineraries
                            .SelectMany(x => x.Offers)
                            .SelectMany(x => x.PriceBreakdowns)
                            .Where(x => x.PassengerType == "Child")
                            .Sum(x => x.PriceInfo.Tax)  
                    },
                    new PricingBaseDTOModel
                    {
                        PaxType = "Infant",  
                        TotalRef = c.Itineraries
                            .SelectMany(x => x.Offers)
                            .SelectMany(x => x.PriceBreakdowns)
                            .Where(x => x.PassengerType == "Infant")
                            .Sum(x => x.PriceInfo.FinalAmount),  
                        Fare = c.Itineraries
                            .SelectMany(x => x.Offers)
                            .SelectMany(x => x.PriceBreakdowns)
                            .Where(x => x.PassengerType == "Infant")
                            .Sum(x => x.PriceInfo.BaseFare),  
                        Tax = c.Itineraries
                            .SelectMany(x => x.Offers)
                            .SelectMany(x => x.PriceBreakdowns)
                            .Where(x => x.PassengerType == "Infant")
                            .Sum(x => x.PriceInfo.Tax)  
                    }
                },
                GroupKey = null,
                ProviderCurrency = c.Currency
            }).ToList()
        };

        // The cancellation token is never checked, so the whole mapping runs to completion once
        // Handle is called. The returned task is already completed when the caller receives it.
        return Task.FromResult(baseFlightSearch);
    }
}
