/*
 * Turns the provider's flight search result, carried by the command, into the system's flight
 * search response model. Handle copies the success flag, the first provider message and the
 * request and response trace data. It then projects each returned flight into a proposal that
 * holds a flight group per item and a flight detail per segment. Private helpers build route
 * strings, stop times and hh:mm durations, and price totals from one or two offers. The handler
 * keeps no fields; the only running state is a local counter that numbers proposals in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Newtonsoft.Json;
using MediatR;

using Application.UseCases.Api.Flights.Paximum.Search.Commands;
using Application.DTOs.Api.Flights.Paximum.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.Utilities;

namespace Application.UseCases.Api.Flights.Paximum.Search.Handlers.Commands
{
    /// <summary>
    /// MediatR handler for PaximumCreateSystemFlightSearchResponseCommand; all mapping happens
    /// synchronously inside Handle.
    /// </summary>
    internal class PaximumCreateSystemFlightSearchResponseCommandHandler : IRequestHandler<PaximumCreateSystemFlightSearchResponseCommand, FlightSearchResponseDTOModel>
    {
        /// <summary>
        /// Each provider flight becomes one proposal. ProviderReferenceId joins the first two offer
        /// ids, so "A" and "B" give "A &amp; B". System strips "PXM" from the first item's provider
        /// id and appends the second item's id when it differs, so "PXM7" and "PXM9" give "7-9".
        /// Type is the item count. Passenger counts come from the first item's entries of types 1,
        /// 2 and 3, defaulting to 0. Only the Ref price fields are computed; the other price fields
        /// are set to 0. GroupKey is copied only when the request's first service type is "2".
        /// </summary>
        public Task<FlightSearchResponseDTOModel> Handle(
            PaximumCreateSystemFlightSearchResponseCommand inputParams, 
            CancellationToken cancellationToken)
        {
            // Successful and Status depend only on IsSuccess, while ErrorCode and ErrorMessage are
            // taken from the first header message whether or not the call succeeded.
            bool successfulResult = inputParams.paximumSearchResponse.IsSuccess;
            // Pre-incremented per projected flight, so the first proposal gets "3001" and the
            // second "3002"; ToList enumerates flights in order, so numbers follow the provider's
            // flight order.
            int itemNo = 3000;

            // Baggage appears twice: once flat per proposal, matched to its segment with Single,
            // which throws unless exactly one segment in that item has the SegmentId, and once per
            // segment. Ids drop the first two characters. UnitType 0 keeps Weight as is and turns
            // Piece 0 with Weight > 0 into piece "1", so Piece 0 and Weight 20 give "1", "20", not
            // calculated. UnitType 2 keeps Piece, and when Weight is 0 it assumes "5" for hand and
            // "20" for other baggage. So Piece 1, Weight 0, checked-in gives "1", "20",
            // calculated. Missing Body or Flights yields null FlightProposals.
            var searchRS = new FlightSearchResponseDTOModel
            {
                Successful = successfulResult,
                Status = successfulResult ? "Successful" : "Failed",
                ErrorCode = inputParams.paximumSearchResponse.Response?.Header?.Messages?.FirstOrDefault()?.Id.ToString(),
                ErrorMessage = inputParams.paximumSearchResponse.Response?.Header?.Messages?.FirstOrDefault()?.Message,
                ProviderId = inputParams.ClientProvider.ProviderId,
                ProviderRequestUrl = inputParams.paximumSearchResponse.RequestUrl,
                ProviderRequestHeaders = inputParams.paximumSearchResponse.RequestHeaders,
                ProviderResponseHeaders = inputParams.paximumSearchResponse.ResponseHeaders,
                ProviderRequest = JsonConvert.SerializeObject(inputParams.paximumSearchRequest),
                ProviderResponse = inputParams.paximumSearchResponse.Content,
                ExecTime = inputParams.paximumSearchResponse.ElapsedMilliseconds,

                FlightProposals = inputParams.paximumSearchResponse.Response?.Body?.Flights?.Select(flight => new FlightProposalDTOModel
                {
                    Id = Guid.NewGuid().ToString(),
                    ProviderReferenceId = flight.Offers.First().OfferId + (flight.Offers.Count() == 1 ? "" : " & "+ flight.Offers[1].OfferId),
                    ProviderId = inputParams.ClientProvider.ProviderId,
                    Type = flight.Items.Count(),
                    ItemNumber = (++itemNo).ToString(),
                    System = flight.Items[0].FlightProvider.Id.Replace("PXM", "") + (flight.Items.Count() > 1 && flight.Items[0].FlightProvider.Id != flight.Items[1].FlightProvider.Id ? "-"+ flight.Items[1].FlightProvider.Id.Replace("PXM", "") : ""),
                    IsCharter = flight.Items.First().FlightType != 0,
                    ReservationType = "Unknown",
                    RefundMethod = "Unknown",
                    AdultCount = flight.Items.First().Passengers.Where(c => c.Type == 1).FirstOrDefault()?.Count ?? 0,
                    ChildCount = flight.Items.First().Passengers.Where(c => c.Type == 2).FirstOrDefault()?.Count ?? 0,
                    InfantCount = flight.Items.First().Passengers.Where(c => c.Type == 3).FirstOrDefault()?.Count ?? 0,
                    FareType = null,
                    Total = 0,
                    TotalRef = CalculateTotalPrice(flight.Offers),
                    TotalFare = 0,
                    TotalTax = 0,
                    TotalSingleAdultFare = 0,
                    TotalSingleAdultFareRef = CalculateSinglePassengerTypeTotalPrice(flight.Offers, 1),

                    Pricing = flight.Offers.First().PriceBreakDown.Items.Where(c => c.PassengerCount > 0).Select(p => new PricingDTOModel
                    {
                        PaxType = (p.PassengerType == 3 ? "Infant" : (p.PassengerType == 2 ? "Child" : "Adult")),
                        Total = 0,
                        Fare = 0,
                        Tax = 0,
                        TotalRef = CalculateSinglePassengerTypeTotalPrice(flight.Offers, p.PassengerType),
                        PricingMessages = null,
                    }).ToList(),

                    Baggages = flight.Items.SelectMany(flightGroup => flightGroup.BaggageInformations.Select(
                            baggage => new BaggageDTOModel
                            {
                                Id = baggage.SegmentId.Remove(0, 2),
                                From = flightGroup.Segments.Single(s => s.Id == baggage.SegmentId).Departure.Airport.Code,
                                To = flightGroup.Segments.Single(s => s.Id == baggage.SegmentId).Arrival.Airport.Code,
                                FlightNo = flightGroup.Segments.Single(s => s.Id == baggage.SegmentId).FlightNo,
                                PassengerType = (baggage.PassengerType == 3 ? "Infant" : (baggage.PassengerType == 2 ? "Child" : "Adult")),
                                BaggageType = (baggage.BaggageType == 2 ? "Hand" : "Checkin"),
                                BaggagePiece = (baggage.UnitType == 2 ? baggage.Piece.ToString() : (baggage.Piece == 0 && baggage.Weight > 0 ? "1" : (baggage.Piece > 0 && baggage.Weight == 0 ? "0" : baggage.Piece.ToString()))),
                                BaggageWeight = (baggage.UnitType == 0 ? baggage.Weight.ToString() : (baggage.Weight == 0 && baggage.Piece > 0 ? (baggage.BaggageType == 2 ? "5" : "20") : (baggage.Weight > 0 && baggage.Piece == 0 ? "0" : baggage.Weight.ToString()))),
                                BaggageWeightMeasureUnit = "KG", 
                                IsCalculated = (baggage.UnitType == 0 ? false : (baggage.Weight == 0 && baggage.Piece > 0 ? (baggage.BaggageType == 2 ? true : true) : (baggage.Weight > 0 && baggage.Piece == 0 ? true : false))),
                            })).ToList(),
                    BaggageFreeAllowance = null,
                    Route = GetRoute(flight.Items),
                    MarketingCarrier = flight.Items.First().MarketingAirline.InternationalCode,

                    FlightGroups = flight.Items?.Select(g => new FlightGroupDTOModel
                    {
                        Index = g.Route.ToString(),
                        InternalId = Guid.NewGuid().ToString(),
                        RouteNo = g.Route,
                        Origin = g.Departure.Airport.Code,
                        OriginAirportName = g.Departure.Airport.Name,
                        OriginCity = g.Departure.City.Name,
                        Destination = g.Arrival.Airport.Code,
                        DestinationAirportName = g.Arrival.Airport.Name,
                        DestinationCity = g.Arrival.City.Name,
                        AirlineCode = g.MarketingAirline.InternationalCode,
                        AirlineName = g.MarketingAirline.Name,
                        Departure = g.Departure.Date,
                        DepartureDate = g.Departure.Date.ToString("yyyy-MM-dd"),
                        DepartureDay = g.Departure.Date.ToString("ddd d MMM"),
                        DepartureTime = g.Departure.Date.ToString("HH:mm"),
                        Arrival = g.Arrival.Date,
                        ArrivalDate = g.Arrival.Date.ToString("yyyy-MM-dd"),
                        ArrivalDay = g.Arrival.Date.ToString("ddd d MMM"),
                        ArrivalTime = g.Arrival.Date.ToString("HH:mm"),
                        NumberOfStops = g.StopCount.ToString(),
                        TimeOfStop = g.Duration.Value - CalcSumOfFlightsDuration(g.Segments),
                        Duration = ConvertMinuteToTime(g.Duration.Value),
                        DurationTotalMinutes = g.Duration,
                        ClassType = g.FlightClass != null ? g.FlightClass.Code : g.Segments.FirstOrDefault(c=>c.FlightClass != null)?.FlightClass.Code,
                        ClassTypeName = g.FlightClass != null ? g.FlightClass.Name : g.Segments.FirstOrDefault(c=>c.FlightClass != null)?.FlightClass.Name,
                        Class = g.FlightClass != null ? g.FlightClass.Code : g.Segments.FirstOrDefault(c=>c.FlightClass != null)?.FlightClass.Code,
                        Status = flight.Offers.First().SeatInfo.AvailableSeatCount.ToString(),

                        FlightDetails = g.Segments?.Select(f => new FlightDetailDTOModel
                        {
                            Index = null,
                            Id = null,
                            InternalId = f.Id.Remove(0,2),
                            Origin = f.Departure.Airport.Code,
                            OriginAirportName = f.Departure.Airport.Name,
                            OriginCity = f.Departure.City.Name,
                            Destination = f.Arrival.Airport.Code,
                            DestinationAirportName = f.Arrival.Airport.Name,
                            DestinationCity = f.Arrival.City.Name,
                            MarketingCarrier = f.MarketingAirline.InternationalCode,
                            OperatingCarrier = f.OperatingAirline?.InternationalCode ?? f.Airline.InternationalCode,
                            FlightNumber = f.FlightNo,
                            Aircraft = f.Aircraft,
                            Class = f.FlightClass?.Code,
                            Baggages = f.BaggageInformations?.Where(c=>c.SegmentId == f.Id).Select(baggage => new BaggageDTOModel
                            {
                                Id = baggage.SegmentId.Remove(0, 2),
                                From = f.Departure.Airport.Code,
                                To = f.Arrival.Airport.Code,
                                FlightNo = f.FlightNo,
                                PassengerType = (baggage.PassengerType == 3 ? "Infant" : (baggage.PassengerType == 2 ? "Child" : "Adult")),
                                BaggageType = (baggage.BaggageType == 2 ? "Hand" : "Checkin"),
                                BaggagePiece = (baggage.UnitType == 2 ? baggage.Piece.ToString() : (baggage.Piece == 0 && baggage.Weight > 0 ? "1" : (baggage.Piece > 0 && baggage.Weight == 0 ? "0" : baggage.Piece.ToString()))),
                                BaggageWeight = (baggage.UnitType == 0 ? baggage.Weight.ToString() : (baggage.Weight == 0 && baggage.Piece > 0 ? (baggage.BaggageType == 2 ? "5" : "20") : (baggage.Weight > 0 && baggage.Piece == 0 ? "0" : baggage.Weight.ToString()))),
                                BaggageWeightMeasureUnit = "KG",
                                IsCalculated = (baggage.UnitType == 0 ? false : (baggage.Weight == 0 && baggage.Piece > 0 ? (baggage.BaggageType == 2 ? true : true) : (baggage.Weight > 0 && baggage.Piece == 0 ? true : false))),
                            })?.ToList(),

                            DepartureDateTime = f.Departure.Date,
                            DepartureDate = f.Departure.Date.ToString("yyyy-MM-dd"),
                            DepartureDay = f.Departure.Date.ToString("ddd d MMM"),
                            DepartureTime = f.Departure.Date.ToString("HH:mm"),
                            DepartureTerminal = null,
                            ArrivalDateTime = f.Arrival.Date,
                            ArrivalDate = f.Arrival.Date.ToString("yyyy-MM-dd"),
                            ArrivalDay = f.Arrival.Date.ToString("ddd d MMM"),
                            ArrivalTime = f.Arrival.Date.ToString("HH:mm"),
                            ArrivalTerminal = null,
                            Duration = ConvertMinuteToTime(f.Duration),
                            Status = flight.Offers.First().SeatInfo.AvailableSeatCount.ToString(),
                        }).ToList(),
                    }).ToList(),
                    GroupKey = inputParams.paximumSearchRequest.ServiceTypes.First() == "2" ? flight.GroupKey : null,
                    IsEnabled = flight.Offers.First().ReservableInfo.Reservable,
                    ProviderCurrency = inputParams.ClientProvider.Provider.Currency.Code,
                    Currency = inputParams.ClientProvider.Client.Currency.Code,
                }).ToList(),
            };

            // Every projection is materialized with ToList before this point, so the generated
            // Guids and item numbers are fixed in the returned model. The work is synchronous and
            // the cancellation token is never read.
            return Task.FromResult(searchRS);
        }

        /// <summary>
        /// Builds "origin-arrival-arrival…" for one segment chain. For example, AAA→BBB and BBB→CCC
        /// give "AAA-BBB-CCC". First() throws on an empty list.
        /// </summary>
        private string GetRoute(List<PaximumSegmentDTOModel> segments)
        {
            string route = segments.First().Departure.Airport.Code + "-";
            foreach (var segment in segments)
            {
                route += segment.Arrival.Airport.Code + "-";
            }
            // Drops the "-" left after the last arrival code.
            route = route.Remove(route.Length - 1, 1);
            return route;
        }

        /// <summary>
        /// Builds one route per item and joins them with " | ". Items AAA→BBB→CCC and CCC→AAA give
        /// "AAA-BBB-CCC | CCC-AAA". An empty list leaves route empty, so the final Remove with a
        /// start of -3 throws ArgumentOutOfRangeException.
        /// </summary>
        private string GetRoute(List<PaximumFlightItemDTOModel> flightItems)
        {
            string route = "";
            foreach (var flightItem in flightItems)
            {
                route += flightItem.Segments.First().Departure.Airport.Code + "-";

                foreach (var segment in flightItem.Segments)
                {
                    route += segment.Arrival.Airport.Code + "-";
                }
                // Trims this item's trailing "-" before the separator is appended.
                route = route.Remove(route.Length - 1, 1);
                route += " | ";
            }

            // Removes the last " | " (three characters) after the final item.
            route= route.Remove(route.Length - 3, 3);

            return route;
        }

        /// <summary>
        /// Adds up flight time in the air. Handle subtracts it from the group's Duration to get
        /// TimeOfStop: a 300-minute group with segments of 120 and 110 gives 70 minutes on the
        /// ground.
        /// </summary>
        private int CalcSumOfFlightsDuration(List<PaximumSegmentDTOModel> segments)
        {
            int totalDuration = 0;
            foreach (var segment in segments)
            {
                totalDuration += segment.Duration;
            }
            return totalDuration;
        }

        /// <summary>
        /// TimeSpan.ToString yields "[d.]hh:mm:ss", and cutting the last three characters removes
        /// ":ss". So 135 gives "02:15:00" and then "02:15", and 1500 gives "1.01:00:00" and then
        /// "1.01:00".
        /// </summary>
        private string ConvertMinuteToTime(int minute)
        {
            string durationOfFlight = TimeSpan.FromMinutes(minute).ToString();
            durationOfFlight = durationOfFlight.Substring(0, durationOfFlight.Length - 3);
            return durationOfFlight;
        }

        /// <summary>
        /// With one offer, the total is its price plus its one-way fee and service fee. With two
        /// offers, both prices and service fees are added. When the offers share a GroupKey, only
        /// the larger round-trip fee is added; otherwise both one-way fees are. For example, prices
        /// 100 and 120, service fees 5 and 5, and round-trip fees 10 and 12 with the same key give
        /// 242. Offers beyond the second are ignored, and an empty list throws when index 0 is
        /// read.
        /// </summary>
        private decimal CalculateTotalPrice(List<PaximumFlightOfferDTOModel> flightOffers)
        {
            decimal total = default(decimal);
            if (flightOffers.Count == 1)
            {
                total = flightOffers[0].Price.Amount+ flightOffers[0].Fees.OneWay.Price.Amount + flightOffers[0].ServiceFee.Amount;
            }
            else
            {
                total += flightOffers[0].Price.Amount + flightOffers[0].ServiceFee.Amount;
                total += flightOffers[1].Price.Amount + flightOffers[1].ServiceFee.Amount;

                // A shared GroupKey means the two offers are charged one round-trip fee instead of
                // two one-way fees.
                if (flightOffers[0].GroupKey == flightOffers[1].GroupKey)
                {
                    if (flightOffers[0].Fees.RoundTrip.Price.Amount >= flightOffers[1].Fees.RoundTrip.Price.Amount)
                    {
                        total += flightOffers[0].Fees.RoundTrip.Price.Amount;
                    }
                    else
                    {
                        total += flightOffers[1].Fees.RoundTrip.Price.Amount;
                    }
                }
                else
                {
                    total += flightOffers[0].Fees.OneWay.Price.Amount;
                    total += flightOffers[1].Fees.OneWay.Price.Amount;
                }

            }

            return total;
        }

        /// <summary>
        /// Gives the price for one passenger of the given type, following the same fee rules as
        /// CalculateTotalPrice. Each offer's breakdown amount for the type is divided by its
        /// PassengerCount and passed through MathProvider.RoundDown with 2 decimals. For example,
        /// an amount of 300 for 3 adults plus a one-way fee item of 8 gives 108. A PassengerCount
        /// of 0 makes the division throw DivideByZeroException.
        /// </summary>
        private decimal CalculateSinglePassengerTypeTotalPrice(List<PaximumFlightOfferDTOModel> flightOffers, int passengerType)
        {
            decimal total = default(decimal);

            // The first offer's items are gathered with Where, so index 0 must be the first
            // offer's entry. The second offer uses Single, which throws InvalidOperationException
            // unless exactly one item matches the type.
            var passengerTypePrice = new List<PaximumPriceBreakDownItemDTOModel>(flightOffers[0].PriceBreakDown.Items.Where(c => c.PassengerType == passengerType));
            if(flightOffers.Count == 2)
                passengerTypePrice.Add(flightOffers[1].PriceBreakDown.Items.Single(c=>c.PassengerType == passengerType));

            if (flightOffers.Count == 1)
            {
                // In the one-offer case the per-type one-way fee item must exist exactly once, or
                // Single throws.
                total = MathProvider.RoundDown((passengerTypePrice[0].Price.Amount / passengerTypePrice[0].PassengerCount),2) + flightOffers[0].Fees.OneWay.Items.Single(c=>c.PassengerType == passengerType).Price;
            }
            else
            {
                total = MathProvider.RoundDown((passengerTypePrice[0].Price.Amount / passengerTypePrice[0].PassengerCount), 2);
                total += MathProvider.RoundDown((passengerTypePrice[1].Price.Amount / passengerTypePrice[1].PassengerCount), 2);

                // Same round-trip rule as the total: only the larger per-type round-trip fee is
                // added when the GroupKeys match.
                if (flightOffers[0].GroupKey == flightOffers[1].GroupKey)
                {
                    if (flightOffers[0].Fees.RoundTrip.Items.Single(c => c.PassengerType == passengerType).Price >= flightOffers[1].Fees.RoundTrip.Items.Single(c=>c.PassengerType == passengerType).Price)
                    {
                        total += flightOffers[0].Fees.RoundTrip.Items.Single(c => c.PassengerType == passengerType).Price;
                    }
                    else
                    {
                        total += flightOffers[1].Fees.RoundTrip.Items.Single(c => c.PassengerType == passengerType).Price;
                    }
                }
                else
                {
                    total += flightOffers[0].Fees.OneWay.Items.Single(c => c.PassengerType == passengerType).Price;
                    total += flightOffers[1].Fees.OneWay.Items.Single(c => c.PassengerType == passengerType).Price;
                }
            }

            return total;
        }
    }

}
