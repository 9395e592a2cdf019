/*
 * Turns a Travelist get-offer API response into the system's FlightSearchResponseDTOModel. Each
 * data item from the provider becomes one flight proposal, each of its offers one flight group,
 * and each offer segment one flight detail. Provider and client currency codes are taken from the
 * client provider. Private helpers split the item's total price by passenger type, build the route
 * text, format minute counts as times and parse segment baggage text into baggage entries. A
 * second pass over the finished proposals lifts segment baggages up to proposal level.
 */
using Application.Contracts.Persistence;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Flights.Travelist.Shared;
using Application.UseCases.Api.Flights.Travelist.Search.Commands;
using Domain.Models.Bookings;
using Domain.Models.Partners;
using MediatR;
using Newtonsoft.Json;
using System.Text.RegularExpressions;

namespace Application.UseCases.Api.Flights.Travelist.Search.Handlers.Commands
{
    /// <summary>
    /// Keeps no fields, so each Handle call depends only on the command it gets. In each flight
    /// group, TimeOfStop is the offer duration minus the sum of its segment durations, for example
    /// 300 - (120 + 110) = 70 minutes, and is null when the offer duration is null. Status, on
    /// groups and details alike, is the offer's seat count when positive and the literal "9"
    /// otherwise. ClassTypeName reads the requested class, not the offer's: "B" gives "Business"
    /// and anything else gives "Economy".
    /// </summary>
    internal class TravelistCreateSystemFlightSearchResponseCommandHandler : IRequestHandler<TravelistCreateSystemFlightSearchResponseCommand, FlightSearchResponseDTOModel>
    {
        /// <summary>
        /// Successful and Status are fixed whatever the provider returned, while ErrorCode and
        /// ErrorMessage copy its code and message. ItemNumber is the provider id, a dash and the
        /// one-based position, so the third item of provider 7 becomes "7-3". Type is the number of
        /// offers. Every date is read with DateTime.ParseExact in the "yyyy-MM-dd HH:mm" format
        /// under the current culture, which also names the days in "ddd d MMM". A date string in
        /// any other shape throws FormatException.
        /// </summary>
        public Task<FlightSearchResponseDTOModel> Handle(TravelistCreateSystemFlightSearchResponseCommand inputParams, CancellationToken cancellationToken)
        {
            //-----------------------Create FlightSearchResponse(system)-------------------

            FlightSearchResponseDTOModel flightSearchResponse = new FlightSearchResponseDTOModel
            {
                Successful = true,
                Status = "Successful",
                ErrorCode = inputParams.TravelistGetOfferResponse.Response.code.ToString(),
                ErrorMessage = inputParams.TravelistGetOfferResponse.Response.message,
                ProviderId = inputParams.ClientProvider.ProviderId,
                ProviderRequestUrl = inputParams.TravelistGetOfferResponse.RequestUrl,
                ProviderRequestHeaders = inputParams.TravelistGetOfferResponse.RequestHeaders,
                ProviderRequest = JsonConvert.SerializeObject(inputParams.TravelistSearchRequest),
                ProviderResponseHeaders = inputParams.TravelistGetOfferResponse.ResponseHeaders,
                ProviderResponse = inputParams.TravelistGetOfferResponse.Content,
                ExecTime = inputParams.TravelistGetOfferResponse.ElapsedMilliseconds,
                FlightProposals = inputParams.TravelistGetOfferResponse.Response.data?.Select((data, index) => new FlightProposalDTOModel
                {
                    Id = Guid.NewGuid().ToString(),
                    ProviderReferenceId = data.buy_id,
                    ProviderId = inputParams.ClientProvider.ProviderId,
                    Type = data.offers.Count(),
                    ItemNumber = inputParams.ClientProvider.ProviderId + "-" + (index + 1).ToString(),
                    System = data.provider,
                    IsCharter = true,
                    ReservationType = "Unknown",
                    RefundMethod = "Unknown",
                    AdultCount = inputParams.TravelistGetOfferResponse.Response.request.adult_qnt ?? 0,
                    ChildCount = inputParams.TravelistGetOfferResponse.Response.request.child_qnt ?? 0,
                    InfantCount = inputParams.TravelistGetOfferResponse.Response.request.infant_qnt ?? 0,
                    FareType = null,
                    Total = 0,
                    TotalRef = data.price ?? 0,
                    TotalFare = 0,
                    TotalTax = 0,
                    TotalSingleAdultFare = 0,
                    TotalSingleAdultFareRef = 0,
                    Pricing = CalculatePricing(inputParams.TravelistGetOfferResponse.Response.request.adult_qnt ?? 0,
                                               inputParams.TravelistGetOfferResponse.Response.request.child_qnt ?? 0,
                                               inputParams.TravelistGetOfferResponse.Response.request.infant_qnt ?? 0,
                                               data.price ?? 0),
                    Baggages = null,
                    BaggageFreeAllowance = null,
                    Route = GetRoute(data.offers),
                    MarketingCarrier = data.airline_code,
                    FlightGroups = data.offers?.Select((offer, offerIndex) => new FlightGroupDTOModel()
                    {
                        Index = (offerIndex + 1).ToString(),
                        InternalId = Guid.NewGuid().ToString(),
                        RouteNo = offerIndex + 1,
                        Origin = offer.departure.code,
                        OriginAirportName = offer.departure.name,
                        OriginCity = offer.departure.city,
                        Destination = offer.arrival.code,
                        DestinationAirportName = offer.arrival.name,
                        DestinationCity = offer.arrival.city,
                        AirlineCode = offer.avia_company.code,
                        AirlineName = offer.avia_company.name,
                        Departure = DateTime.ParseExact(offer.departure.date, "yyyy-MM-dd HH:mm", null),
                        DepartureDate = DateTime.ParseExact(offer.departure.date, "yyyy-MM-dd HH:mm", null).ToString("yyyy-MM-dd"),
                        DepartureDay = DateTime.ParseExact(offer.departure.date, "yyyy-MM-dd HH:mm", null).ToString("ddd d MMM"),
                        DepartureTime = DateTime.ParseExact(offer.departure.date, "yyyy-MM-dd HH:mm", null).ToString("HH:mm"),
                        Arrival = DateTime.ParseExact(offer.arrival.date, "yyyy-MM-dd HH:mm", null),
                        ArrivalDate = DateTime.ParseExact(offer.arrival.date, "yyyy-MM-dd HH:mm", null).ToString("yyyy-MM-dd"),
                        ArrivalDay = DateTime.ParseExact(offer.arrival.date, "yyyy-MM-dd HH:mm", null).ToString("ddd d MMM"),
                        ArrivalTime = DateTime.ParseExact(offer.arrival.date, "yyyy-MM-dd HH:mm", null).ToString("HH:mm"),
                        NumberOfStops = offer.stops.ToString(),
                        TimeOfStop = offer.duration - offer.segments.Sum(c => c.duration),
                        Duration = ConvertMinuteToTime(offer.duration.GetValueOrDefault()),
                        DurationTotalMinutes = offer.duration.GetValueOrDefault(),
                        ClassType = offer.@class,
                        ClassTypeName = inputParams.TravelistGetOfferResponse.Response.request.@class == "B" ? "Business" : "Economy",
                        Class = offer.@class,
                        Status = offer.seats.HasValue && offer.seats.Value > 0 ? offer.seats.Value.ToString() : "9",
                        FlightDetails = offer.segments?.Select((segment, segmentIndex) => new FlightDetailDTOModel()
                        {
                            Index = segmentIndex + 1,
                            Id = null,
                            InternalId = segment.departure.code + segment.arrival.code + "|" + DateTime.ParseExact(segment.departure.date, "yyyy-MM-dd HH:mm", null).ToString("yyyyMMddHHmmss") + "|" + segment.flight_number,
                            Origin = segment.departure.code,
                            OriginAirportName = segment.departure.name,
                            OriginCity = segment.departure.city,
                            Destination = segment.arrival.code,
                            DestinationAirportName = segment.arrival.name,
                            DestinationCity = segment.arrival.city,
                            MarketingCarrier = segment.avia_company.code,
                            OperatingCarrier = segment.avia_company.code,
                            FlightNumber = segment.flight_number,
                            Aircraft = segment.plane,
                            Class = segment.@class,
                            Baggages = SetBaggages(segment),
                            DepartureDateTime = DateTime.ParseExact(segment.departure.date, "yyyy-MM-dd HH:mm", null),
                            DepartureDate = DateTime.ParseExact(segment.departure.date, "yyyy-MM-dd HH:mm", null).ToString("yyyy-MM-dd"),
                            DepartureDay = DateTime.ParseExact(segment.departure.date, "yyyy-MM-dd HH:mm", null).ToString("ddd d MMM"),
                            DepartureTime = DateTime.ParseExact(segment.departure.date, "yyyy-MM-dd HH:mm", null).ToString("HH:mm"),
                            DepartureTerminal = segment.departure.terminal,
                            ArrivalDateTime = DateTime.ParseExact(segment.arrival.date, "yyyy-MM-dd HH:mm", null),
                            ArrivalDate = DateTime.ParseExact(segment.arrival.date, "yyyy-MM-dd HH:mm", null).ToString("yyyy-MM-dd"),
                            ArrivalDay = DateTime.ParseExact(segment.arrival.date, "yyyy-MM-dd HH:mm", null).ToString("ddd d MMM"),
                            ArrivalTime = DateTime.ParseExact(segment.arrival.date, "yyyy-MM-dd HH:mm", null).ToString("HH:mm"),
                            ArrivalTerminal = segment.arrival.terminal,
                            Duration = ConvertMinuteToTime(segment.duration.GetValueOrDefault()),
                            DurationTotalMinutes = segment.duration.GetValueOrDefault(),
                            Status = offer.seats.HasValue && offer.seats.Value > 0 ? offer.seats.Value.ToString() : "9"

                        }).ToList()

                    }).ToList(),
                    GroupKey = null,
                    IsEnabled = true,
                    ProviderCurrency = inputParams.ClientProvider.Provider.Currency.Code,
                    Currency = inputParams.ClientProvider.Client.Currency.Code,


                }).ToList()
            };

            // Skipped when the provider sent no data, because the projection above then leaves
            // FlightProposals null.
            if (flightSearchResponse.FlightProposals != null)
            {
                foreach (var item in flightSearchResponse.FlightProposals)
                {
                    // Only the first detail of the first group decides: if it has no baggage, the
                    // proposal's Baggages stays null even when later segments have some. First()
                    // needs at least one group holding at least one detail.
                    if (item.FlightGroups.First().FlightDetails.First().Baggages.Any())
                    {
                        // Flattens the baggages of every detail in every group, in group then
                        // segment order. A leg with two segments, each with checked and hand
                        // allowances, therefore adds four entries.
                        item.Baggages = item.FlightGroups.SelectMany(flightGroup => flightGroup.FlightDetails).SelectMany(flightDetail => flightDetail.Baggages).ToList();

                    }


                }
            }

            // Nothing is awaited, so the finished model is returned as an already completed task.
            return Task.FromResult(flightSearchResponse);
        }

        /// <summary>
        /// Splits one provider total across passenger types: one tenth goes to infants when any are
        /// present, and the rest is shared per head by adults and children. Trace with 1100, 2
        /// adults, 1 child and 1 infant: the infant share is 1100 / 10 / 1 = 110 and the remainder
        /// is 990. Adult and child each get 990 / 3 = 330, which adds back to 2*330 + 330 + 110 =
        /// 1100. Only TotalRef is filled; Total, Fare and Tax stay 0.
        /// </summary>
        private List<PricingDTOModel> CalculatePricing(int countAdult, int countChild, int countInfant, decimal totalPrice)
        {
            List<PricingDTOModel> pricing = new List<PricingDTOModel>();
            // A zero or negative total returns an empty list, so the proposal carries no pricing
            // entries.
            if (totalPrice > 0)
            {
                decimal priceAdult = 0;
                decimal priceChild = 0;
                decimal priceInfant = 0;

                if (countInfant > 0)
                {
                    // The infant share is one tenth of the whole total divided among the infants.
                    // That tenth is then taken out of totalPrice before the adult and child shares
                    // are worked out.
                    priceInfant = Application.Utilities.MathProvider.RoundDown((totalPrice / 10 / countInfant), 2);
                    totalPrice = totalPrice - (totalPrice / 10);
                }

                if (countChild > 0)
                {
                    // Children and adults use the same formula, so each child gets the same
                    // per-head amount as each adult.
                    priceChild = Application.Utilities.MathProvider.RoundDown((totalPrice / (countAdult + countChild)), 2);
                }

                if (countAdult > 0)
                {
                    // With only infants, both this branch and the child branch are skipped, so
                    // there is no division by zero. The Infant entry then holds just the one-tenth
                    // share.
                    priceAdult = Application.Utilities.MathProvider.RoundDown((totalPrice / (countAdult + countChild)), 2);

                }

                // Entries are added in the order Adult, Child, Infant, each only when that
                // passenger count is positive.
                if (countAdult > 0)
                    pricing.Add(new PricingDTOModel()
                    {
                        PaxType = "Adult",
                        Total = 0,
                        TotalRef = priceAdult,
                        Fare = 0,
                        Tax = 0,
                        PricingMessages = null
                    });

                if (countChild > 0)
                    pricing.Add(new PricingDTOModel()
                    {
                        PaxType = "Child",
                        Total = 0,
                        TotalRef = priceChild,
                        Fare = 0,
                        Tax = 0,
                        PricingMessages = null
                    });

                if (countInfant > 0)
                    pricing.Add(new PricingDTOModel()
                    {
                        PaxType = "Infant",
                        Total = 0,
                        TotalRef = priceInfant,
                        Fare = 0,
                        Tax = 0,
                        PricingMessages = null
                    });

            }


            return pricing;

        }

        /// <summary>
        /// Joins the airport codes of each offer's segments with dashes and separates offers with "
        /// | ". For segments AAA-BBB and BBB-CCC on the first offer and CCC-AAA on the second, the
        /// first pass yields "AAA-BBB-CCC | " and the second appends "CCC-AAA | ". The final trim
        /// leaves "AAA-BBB-CCC | CCC-AAA".
        /// </summary>
        private string GetRoute(List<TravelistOfferDTOModel> offers)
        {
            string result = "";
            foreach (var offer in offers)
            {
                // The origin comes only from the first segment, and each segment then adds its
                // arrival, so connecting airports appear once. An offer with no segments makes
                // First() throw.
                result += offer.segments.First().departure.code + "-";
                foreach (var item in offer.segments)
                {
                    result += item.arrival.code + "-";
                }
                // Drops the dash left after the last arrival code.
                result = result.Remove(result.Length - 1, 1);
                result += " | ";
            }
            // Cuts the trailing " | " after the last offer. An empty offers list leaves result
            // empty, and this Remove then throws ArgumentOutOfRangeException.
            result = result.Remove(result.Length - 3, 3);

            return result;
        }

        /// <summary>
        /// Formats a minute count as hours and minutes by dropping the seconds from TimeSpan's
        /// text: 150 gives "02:30:00" and then "02:30". From a full day on, TimeSpan adds a day
        /// part, so 1500 gives "1.01:00".
        /// </summary>
        private string ConvertMinuteToTime(int minute)
        {

            string time = TimeSpan.FromMinutes(minute).ToString();
            time = time.Substring(0, (time.Length - 3));
            return time;
        }

        /// <summary>
        /// Reads the segment's baggage and handbag text into at most two entries, checked first and
        /// hand second, both typed Adult. Their Id follows the same pattern as the flight detail's
        /// InternalId: departure code, arrival code, "|", departure time as yyyyMMddHHmmss, "|",
        /// flight number. Each entry therefore carries the same key as its segment's detail.
        /// </summary>
        private List<BaggageDTOModel> SetBaggages(TravelistSegmentDTOModel segment)
        {
            List<BaggageDTOModel> baggages = new List<BaggageDTOModel>();

            #region set Checkin Baggages

            if (!string.IsNullOrWhiteSpace(segment.baggage))
            {
                // Needs leading digits, so text that does not start with a digit fails the match
                // and adds nothing. The digits go to group 1 and everything after them to group 2.
                Match match = Regex.Match(segment.baggage, @"^(\d+)(.*)");
                if (match.Success)
                {
                    string numericPart = match.Groups[1].Value.Trim();
                    // Trimming makes "20 kg" give the same unit as "20kg". The later ToLower and
                    // ToUpper calls make the "pc" test case-insensitive.
                    string stringPart = match.Groups[2].Value.Trim();
                    // "20KG" gives piece count "1" (any positive weight counts as one piece),
                    // weight "20" and unit "KG". "2pc" gives piece count "2", weight null and unit
                    // "PC", and "0KG" gives piece count "0". Convert.ToInt32 throws
                    // OverflowException on a digit run too large for an int.
                    baggages.Add(new BaggageDTOModel
                    {
                        Id = segment.departure.code + segment.arrival.code + "|" + DateTime.ParseExact(segment.departure.date, "yyyy-MM-dd HH:mm", null).ToString("yyyyMMddHHmmss") + "|" + segment.flight_number,
                        From = segment.departure.code,
                        To = segment.arrival.code,
                        FlightNo = segment.flight_number,
                        PassengerType = "Adult",
                        BaggageType = "Checkin",
                        BaggagePiece = stringPart.ToLower() == "pc" ? numericPart : Convert.ToInt32(numericPart) > 0 ? "1" : "0",
                        BaggageWeight = stringPart.ToLower() == "pc" ? null : numericPart,
                        BaggageWeightMeasureUnit = stringPart.ToUpper(),

                    });
                }
            }

            #endregion

            #region set Handbag Baggages

            if (!string.IsNullOrWhiteSpace(segment.handbag))
            {
                // Same parsing as the checked allowance, applied to the handbag text and typed
                // Hand.
                Match match = Regex.Match(segment.handbag, @"^(\d+)(.*)");
                if (match.Success)
                {
                    string numericPart = match.Groups[1].Value.Trim();
                    string stringPart = match.Groups[2].Value.Trim();
                    baggages.Add(new BaggageDTOModel
                    {
                        Id = segment.departure.code + segment.arrival.code + "|" + DateTime.ParseExact(segment.departure.date, "yyyy-MM-dd HH:mm", null).ToString("yyyyMMddHHmmss") + "|" + segment.flight_number,
                        From = segment.departure.code,
                        To = segment.arrival.code,
                        FlightNo = segment.flight_number,
                        PassengerType = "Adult",
                        BaggageType = "Hand",
                        BaggagePiece = stringPart.ToLower() == "pc" ? numericPart : Convert.ToInt32(numericPart) > 0 ? "1" : "0",
                        BaggageWeight = stringPart.ToLower() == "pc" ? null : numericPart,
                        BaggageWeightMeasureUnit = stringPart.ToUpper(),
                    });
                }
            }

            #endregion

            // An empty list comes back when neither text is present or parsable, which is what the
            // first-detail check in Handle tests for.
            return baggages;
        }
    }
}
