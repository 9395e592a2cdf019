/*
 * Turns a provider get-offer response into the system's common flight search response. Handle
 * copies the call's metadata, serializes the sent search request for logging, and maps each result
 * to a proposal: its offers become flight groups and their segments become flight details.
 * CalculatePricing splits each result's single total price across passenger types, and SetBaggages
 * parses each segment's baggage and handbag text into baggage entries. All work is synchronous,
 * and the result is returned as a completed task.
 */
using Application.DTOs.Api.Flights.Asialuxe.FlightSearch.GetOffer.Response;
using Application.DTOs.Api.Flights.Asialuxe.Shared;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.Asialuxe.Search.Commands;
using MediatR;
using Newtonsoft.Json;
using System.Text.RegularExpressions;

namespace Application.UseCases.Api.Flights.Asialuxe.Search.Handlers.Commands
{
    internal class AsialuxeCreateSystemBaseFlightSearchResponseCommandHandler : IRequestHandler<AsialuxeCreateSystemBaseFlightSearchResponseCommand, FlightSearchBaseResponseDTOModel>
    {
        public Task<FlightSearchBaseResponseDTOModel> Handle(AsialuxeCreateSystemBaseFlightSearchResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // Successful and Status are fixed to success even when the provider reports an error,
            // whose code and message are only copied as text. A null data.results leaves
            // FlightProposals null. Per result, Type counts its offers, IsCharter means source
            // equals asia ignoring case, and TotalFare and TotalTax stay 0. Per group, airline and
            // class come from the first segment, class C is named Business and any other Economy,
            // and null stop times and durations count as 0. Segment dates must match yyyy-MM-dd
            // HH:mm or ParseExact throws. InternalId joins the route codes, the departure as
            // yyyyMMddHHmmss and the flight number with pipes.
            var result = new FlightSearchBaseResponseDTOModel
            {
                Successful = true,
                Status = "Successful",
                ErrorCode = inputParams.AsialuxeGetOfferResponse.Response.error.ToString(),
                ErrorMessage = inputParams.AsialuxeGetOfferResponse.Response.message,
                ProviderId = inputParams.ClientProvider.ProviderId,
                ProviderRequestUrl = inputParams.AsialuxeGetOfferResponse.RequestUrl,
                ProviderRequestHeaders = inputParams.AsialuxeGetOfferResponse.RequestHeaders,
                ProviderRequest = JsonConvert.SerializeObject(inputParams.AsialuxeSearchRequest),
                ProviderResponseHeaders = inputParams.AsialuxeGetOfferResponse.ResponseHeaders,
                ProviderResponse = inputParams.AsialuxeGetOfferResponse.Content,
                ExecTime = inputParams.AsialuxeGetOfferResponse.ElapsedMilliseconds,
                FlightProposals = inputParams.AsialuxeGetOfferResponse.Response.data.results?
                .Select((AsialuxeGetOfferResultsDTOModel result, int index)
                        => new FlightProposalBaseDTOModel
                        {
                            ProviderReferenceId = result.buy_id,
                            ProviderId = inputParams.ClientProvider.ProviderId,
                            Type = result.offers.Count(),
                            System = inputParams.ClientProvider.ProviderId.ToString(),
                            IsCharter = result.source.ToLower() == "asia",
                            ReservationType = "Unknown",
                            RefundMethod = "Non-Refundable",
                            AdultCount = inputParams.AsialuxeGetOfferResponse.Response.data.adult,
                            ChildCount = inputParams.AsialuxeGetOfferResponse.Response.data.child,
                            InfantCount = inputParams.AsialuxeGetOfferResponse.Response.data.infant,
                            FareType = result.tariff,
                            TotalRef = result.price,
                            TotalFare = 0,
                            TotalTax = 0,
                            Pricing = CalculatePricing(inputParams.AsialuxeGetOfferResponse.Response.data.adult, inputParams.AsialuxeGetOfferResponse.Response.data.child, inputParams.AsialuxeGetOfferResponse.Response.data.infant, result.price),
                            FlightGroups = result.offers.Select((offerDetails, e) => new FlightGroupBaseDTOModel
                            {
                                AirlineCode = offerDetails.First().avia_company.code,
                                AirlineName = offerDetails.First().avia_company.name,
                                TimeOfStop = offerDetails.Sum(c => c.stop_time ?? 0),
                                DurationTotalMinutes = offerDetails.Sum(x => x.duration ?? 0),
                                ClassType = offerDetails.First().Class.ToUpper(),
                                ClassTypeName = offerDetails.First().Class.ToUpper() == "C" ? "Business" : "Economy",
                                Class = offerDetails.First().Class.ToUpper(),
                                FlightDetails = offerDetails != null ? offerDetails.Select((segment, d) => new FlightDetailBaseDTOModel
                                {
                                    InternalId = segment.departure.code + segment.arrival.code + "|" + DateTime.ParseExact(segment.departure.date, "yyyy-MM-dd HH:mm", null).ToString("yyyyMMddHHmmss") + "|" + segment.flight_number,
                                    Origin = segment.departure.code,
                                    Destination = segment.arrival.code,
                                    MarketingCarrier = segment.avia_company.code,
                                    OperatingCarrier = segment.avia_company.code,
                                    FlightNumber = segment.flight_number,
                                    Aircraft = segment.plane,
                                    Class = segment.Class,
                                    Baggages = SetBaggages(segment),
                                    DepartureDateTime = DateTime.ParseExact(segment.departure.date, "yyyy-MM-dd HH:mm", null),
                                    DepartureTerminal = segment.departure.terminal,
                                    ArrivalDateTime = DateTime.ParseExact(segment.arrival.date, "yyyy-MM-dd HH:mm", null),
                                    ArrivalTerminal = segment.arrival.terminal,
                                    DurationTotalMinutes = segment.duration ?? 0,
                                    Status = "9"
                                }).ToList() : null
                            }).ToList(),
                            GroupKey = null,
                            ProviderCurrency = inputParams.ClientProvider.Provider.Currency.Code
                        })
                        .ToList()
            };

            return Task.FromResult(result);
        }
        /// <summary>
        /// Splits one total price into a per-person price for each passenger type present, and
        /// returns an empty list when the total is zero or negative. Infants share one tenth of the
        /// total. Adults and children then split the remaining nine tenths equally per head, so an
        /// adult and a child get the same price. Example: a total of 1000 with 2 adults, 1 child
        /// and 1 infant gives the infant 100, then 900 / 3 = 300 for each adult and for the child.
        /// </summary>
        private List<PricingBaseDTOModel> CalculatePricing(int countAdult, int countChild, int countInfant, decimal totalPrice)
        {
            List<PricingBaseDTOModel> result = [];

            if (totalPrice > 0)
            {
                decimal priceAdult = 0;
                decimal priceChild = 0;
                decimal priceInfant = 0;

                //Calculate Infant
                if (countInfant > 0)
                {
                    // Division is guarded by countInfant > 0. The tenth is removed from totalPrice
                    // only here, so without infants adults and children split the full amount; for
                    // example, 1000 with 2 adults gives 500 each.
                    priceInfant = Utilities.MathProvider.RoundDown((totalPrice / 10) / countInfant, 2);
                    totalPrice = totalPrice - (totalPrice / 10);
                }

                //Calculate Child
                if (countChild > 0)
                {
                    // Child and adult prices both divide by the combined head count, which for
                    // non-negative counts is nonzero whenever either branch runs, so a booking
                    // with no adults or no children cannot divide by zero.
                    priceChild = Utilities.MathProvider.RoundDown(totalPrice / (countAdult + countChild), 2);
                }

                //Calculate Adult
                if (countAdult > 0)
                {
                    priceAdult = Utilities.MathProvider.RoundDown(totalPrice / (countAdult + countChild), 2);
                }

                // Entries are added in the order Adult, Child, Infant, and only for types with a
                // positive count. Fare and Tax are 0 because only the total price is split.
                if (countAdult > 0)
                {
                    result.Add(new()
                    {
                        PaxType = "Adult",
                        TotalRef = priceAdult,
                        Fare = 0,
                        Tax = 0,
                        PricingMessages = default
                    });
                }
                if (countChild > 0)
                {
                    result.Add(new()
                    {
                        PaxType = "Child",
                        TotalRef = priceChild,
                        Fare = 0,
                        Tax = 0,
                        PricingMessages = default
                    });
                }
                if (countInfant > 0)
                {
                    result.Add(new()
                    {
                        PaxType = "Infant",
                        TotalRef = priceInfant,
                        Fare = 0,
                        Tax = 0,
                        PricingMessages = default
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Builds check-in and hand baggage entries from a segment's free-text baggage and handbag
        /// fields, in that order. A blank field, or one that does not start with digits, adds
        /// nothing. Every entry is tagged Adult.
        /// </summary>
        private List<BaggageBaseDTOModel> SetBaggages(AsialuxeSegmentsDTOModel segment)
        {
            List<BaggageBaseDTOModel> Baggages = [];

            #region Baggages
            if (!string.IsNullOrWhiteSpace(segment.baggage))
            {
                // Group 1 captures the leading digits and group 2 the rest, trimmed, as the unit.
                // With unit PC in any case, the digits are the piece count and the weight is null.
                // Otherwise the digits are the weight, and the piece count is 1, or 0 when the
                // weight is 0. Example: 20 KG gives piece 1, weight 20, unit KG; 2pc gives piece
                // 2, no weight, unit PC.
                Match matchBaggage = Regex.Match(segment.baggage, @"^(\d+)(.*)");

                if (matchBaggage.Success)
                {
                    string amountStr = matchBaggage.Groups[1].Value.Trim();
                    string unit = matchBaggage.Groups[2].Value.Trim();

                    Baggages.Add(new()
                    {
                        PassengerType = "Adult",
                        BaggageType = "Checkin",
                        BaggagePiece = unit.ToLower() == "pc" ? amountStr : ((Convert.ToInt32(amountStr) > 0) ? "1" : "0"),
                        BaggageWeight = unit.ToLower() == "pc" ? null : amountStr,
                        BaggageWeightMeasureUnit = unit.ToUpper()
                    });
                }
            }
            if (!string.IsNullOrWhiteSpace(segment.handbag))
            {
                // Same parsing as the check-in baggage, producing a Hand entry.
                Match matchHandBag = Regex.Match(segment.handbag, @"^(\d+)(.*)");

                if (matchHandBag.Success)
                {
                    string amountStr = matchHandBag.Groups[1].Value.Trim();
                    string unit = matchHandBag.Groups[2].Value.Trim();

                    Baggages.Add(new()
                    {
                        PassengerType = "Adult",
                        BaggageType = "Hand",
                        BaggagePiece = unit.ToLower() == "pc" ? amountStr : ((Convert.ToInt32(amountStr) > 0) ? "1" : "0"),
                        BaggageWeight = unit.ToLower() == "pc" ? null : amountStr,
                        BaggageWeightMeasureUnit = unit.ToUpper()
                    });
                }
            }
            #endregion
            return Baggages;
        }
    }
}
