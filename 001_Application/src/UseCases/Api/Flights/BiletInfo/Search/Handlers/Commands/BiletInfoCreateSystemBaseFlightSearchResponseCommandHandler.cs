/*
 * Converts a provider flight search into the system's base search response. The raw request
 * (serialized to JSON), response content, headers, URL and elapsed time are copied into the
 * result. Each analyzed result becomes one proposal marked as charter, whose flight groups hold
 * one detail each. CalculatePricing splits a proposal's summed price across passenger types, and
 * SetBaggages turns the provider's baggage text into allowances per passenger type. The status
 * fields are fixed to successful, and a null analyzed list yields null FlightProposals.
 */
using Application.DTOs.Api.Flights.BiletInfo.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.Extentions.Shared;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.BiletInfo.Search.Commands;
using MediatR;
using Newtonsoft.Json;
using System.Text.RegularExpressions;

namespace Application.UseCases.Api.Flights.BiletInfo.Search.Handlers.Commands
{
    internal class BiletInfoCreateSystemBaseFlightSearchResponseCommandHandler : IRequestHandler<BiletInfoCreateSystemBaseFlightSearchResponseCommand, FlightSearchBaseResponseDTOModel>
    {
        public Task<FlightSearchBaseResponseDTOModel> Handle(BiletInfoCreateSystemBaseFlightSearchResponseCommand inputParams, CancellationToken cancellationToken)
        {
            // ProviderReferenceId joins the flights' TicketIDs with "|", so an outbound "A1" and a
            // return "B2" give "A1|B2". TotalRef is the plain sum of the flight prices, while
            // TotalFare and TotalTax stay zero. Class and ClassType take the first letter of the
            // class, and only a case-insensitive "BUSINESS" is named Business. Durations read the
            // first five characters as hours and minutes, so "02:45" becomes 165 minutes.
            var response = new FlightSearchBaseResponseDTOModel
            {
                Successful = true,
                Status = "Successful",
                ErrorCode = string.Empty,
                ErrorMessage = string.Empty,
                ProviderId = inputParams.ClientProvider.ProviderId,
                ProviderRequestUrl = inputParams.BiletInfoFlightSearchResponse.RequestUrl,
                ProviderRequestHeaders = inputParams.BiletInfoFlightSearchResponse.RequestHeaders,
                ProviderRequest = JsonConvert.SerializeObject(inputParams.BiletInfoSearchRequest),
                ProviderResponseHeaders = inputParams.BiletInfoFlightSearchResponse.ResponseHeaders,
                ProviderResponse = inputParams.BiletInfoFlightSearchResponse.Content,
                ExecTime = inputParams.BiletInfoFlightSearchResponse.ElapsedMilliseconds,
                FlightProposals = inputParams.BiletInfoAnalizedFlightSearchResponse?.Select((data, index) => new FlightProposalBaseDTOModel
                {
                    ProviderReferenceId = string.Join("|", data.Flights.Select(c => c.TicketID)),
                    ProviderId = inputParams.ClientProvider.ProviderId,
                    Type = data.DirectionType,
                    System = inputParams.ClientProvider.ProviderId.ToString(),
                    IsCharter = true,
                    ReservationType = "Unknown",
                    RefundMethod = "Unknown",
                    AdultCount = inputParams.BiletInfoSearchRequest.Adult,
                    ChildCount = inputParams.BiletInfoSearchRequest.Child,
                    InfantCount = inputParams.BiletInfoSearchRequest.Infant,
                    FareType = null,
                    Pricing = CalculatePricing(inputParams.BiletInfoSearchRequest.Adult, inputParams.BiletInfoSearchRequest.Child, inputParams.BiletInfoSearchRequest.Infant, data.Flights.Sum(c => c.Price)),
                    TotalRef = data.Flights.Sum(c => c.Price),
                    TotalFare = 0,
                    TotalTax = 0,
                    FlightGroups = data.Flights?.Select((flight, e) => new FlightGroupBaseDTOModel
                    {
                        ClassTypeName = flight.Class.ToUpper() == "BUSINESS" ? "Business" : "Economy",
                        Class = flight.Class.Substring(0, 1),
                        AirlineName = flight.Airline,
                        TimeOfStop = 0,
                        DurationTotalMinutes = Convert.ToInt32(TimeSpan.Parse(flight.Duration.Substring(0, 5)).TotalMinutes),
                        ClassType = flight.Class.Substring(0, 1),
                        FlightDetails = new List<FlightDetailBaseDTOModel>{
                            new FlightDetailBaseDTOModel{
                            // FlightTimes holds the departure and arrival times separated by "|",
                            // and each is added to the date from FlightDate. When the arrival is
                            // not later than the departure, as in "23:10|01:05", it is placed on
                            // the next day; equal times also roll over. FlightNumber loses its
                            // spaces, so "XY 123" becomes "XY123". Status passes Seats through
                            // when it contains a digit and otherwise reports "9". InternalId is a
                            // new GUID, so it differs on every call.
                            InternalId = Guid.NewGuid().ToString(),
                            Origin = flight.SrcIATA,
                            Destination = flight.TrgIATA,
                            DepartureDateTime = flight.FlightDate.ToDate(Application.Enums.Shared.CalendarType.Gregorian, "-").Add(TimeSpan.Parse(flight.FlightTimes.Split('|')[0])),
                            ArrivalDateTime = TimeSpan.Parse(flight.FlightTimes.Split('|')[1]) > TimeSpan.Parse(flight.FlightTimes.Split('|')[0])
                                ? flight.FlightDate.ToDate(Application.Enums.Shared.CalendarType.Gregorian, "-").Add(TimeSpan.Parse(flight.FlightTimes.Split('|')[1]))
                                : flight.FlightDate.ToDate(Application.Enums.Shared.CalendarType.Gregorian, "-").AddDays(1).Add(TimeSpan.Parse(flight.FlightTimes.Split('|')[1])),
                            DepartureTerminal = null,
                            ArrivalTerminal = null,
                            FlightNumber = flight.FlightCode.Replace(" ", string.Empty),
                            Aircraft = flight.Aircraft,
                            DurationTotalMinutes = Convert.ToInt32(TimeSpan.Parse(flight.Duration.Substring(0, 5)).TotalMinutes),
                            Class = flight.Class.Substring(0, 1),
                            Status = Regex.IsMatch(flight.Seats, "\\d+") ? flight.Seats : "9",
                            Baggages = SetBaggages(flight)
                            }
                        }
                    }).ToList(),
                    GroupKey = null,
                    ProviderCurrency = inputParams.ClientProvider.Provider.Currency.Code
                }).ToList()
            };

            return Task.FromResult(response);
        }

        /// <summary>
        /// Returns per-passenger TotalRef entries in Adult, Child, Infant order, one for each type
        /// with a nonzero count; a total of zero or less returns an empty list. Infants share ten
        /// percent of the total, and adults and children share the remaining ninety percent at the
        /// same price per head. Each share is passed through MathProvider.RoundDown with two
        /// places. For example, 1000 with two adults, one child and one infant gives 100 per infant
        /// and 900 / 3 = 300 per adult and per child.
        /// </summary>
        private List<PricingBaseDTOModel> CalculatePricing(int countAdult, int countChild, int countInfant, decimal totalPrice)
        {
            var pricing = new List<PricingBaseDTOModel>();

            if (totalPrice > 0)
            {
                decimal TotalRefAdult = 0;
                decimal TotalRefChild = 0;
                decimal TotalRefInfant = 0;

                // The infant share is removed first, so the adult and child split divides only the
                // remaining total.
                if (countInfant > 0)
                {
                    TotalRefInfant = Utilities.MathProvider.RoundDown((totalPrice / 10) / countInfant, 2);
                    totalPrice = totalPrice - (totalPrice / 10);
                }

                // Adults and children divide by the same sum, so both get the same price. Each
                // guard also keeps the division from running when adults and children are both
                // zero, as in a booking with only infants.
                if (countChild > 0)
                    TotalRefChild = Utilities.MathProvider.RoundDown(totalPrice / (countAdult + countChild), 2);

                if (countAdult > 0)
                    TotalRefAdult = Utilities.MathProvider.RoundDown(totalPrice / (countAdult + countChild), 2);

                if (countAdult > 0)
                    pricing.Add(new PricingBaseDTOModel { PaxType = "Adult", TotalRef = TotalRefAdult, Fare = 0, Tax = 0, PricingMessages = null });

                if (countChild > 0)
                    pricing.Add(new PricingBaseDTOModel { PaxType = "Child", TotalRef = TotalRefChild, Fare = 0, Tax = 0, PricingMessages = null });

                if (countInfant > 0)
                    pricing.Add(new PricingBaseDTOModel { PaxType = "Infant", TotalRef = TotalRefInfant, Fare = 0, Tax = 0, PricingMessages = null });
            }

            return pricing;
        }

        /// <summary>
        /// Parses Baggage into checked allowances and CabinBaggage into hand allowances. Each text
        /// needs a leading number followed by a unit, such as "20KG" or "1PC"; empty text, or text
        /// that does not start with a digit, adds nothing for that kind. Each parsed kind adds
        /// Adult, Child and Infant entries, so the list holds zero, three or six items, with the
        /// checked ones first.
        /// </summary>
        private List<BaggageBaseDTOModel> SetBaggages(BiletInfoFlightSearchResponseFlightsDTOModel flight)
        {
            var response = new List<BaggageBaseDTOModel>();

            if (!string.IsNullOrWhiteSpace(flight.Baggage))
            {
                // Group 1 is the leading digits and group 2 is the rest, trimmed. So "20 kg" gives
                // weight "20" and, after upper-casing, unit "KG".
                var match = Regex.Match(flight.Baggage, @"^(\d+)(.*)");

                if (match.Success)
                {
                    var checkinBaggageWeight = match.Groups[1].Value.Trim();
                    var checkinBaggageType = match.Groups[2].Value.Trim();

                    // With unit "pc" in any case, the number is a piece count and the weight stays
                    // null, so "2PC" gives two pieces. Any other unit keeps the number as the
                    // weight with one piece, or zero pieces when the number is 0, as for "0KG".
                    response.Add(new BaggageBaseDTOModel
                    {
                        PassengerType = "Adult",
                        BaggageType = "Checkin",
                        BaggagePiece = checkinBaggageType.ToLower() == "pc" ? checkinBaggageWeight : Convert.ToInt32(checkinBaggageWeight) > 0 ? "1" : "0",
                        BaggageWeight = checkinBaggageType.ToLower() == "pc" ? null : checkinBaggageWeight,
                        BaggageWeightMeasureUnit = checkinBaggageType.ToUpper()
                    });

                    response.Add(new BaggageBaseDTOModel
                    {
                        PassengerType = "Child",
                        BaggageType = "Checkin",
                        BaggagePiece = checkinBaggageType.ToLower() == "pc" ? checkinBaggageWeight : Convert.ToInt32(checkinBaggageWeight) > 0 ? "1" : "0",
                        BaggageWeight = checkinBaggageType.ToLower() == "pc" ? null : checkinBaggageWeight,
                        BaggageWeightMeasureUnit = checkinBaggageType.ToUpper()
                    });

                    // Infants always get one piece of weight 5 in the parsed unit, whatever the
                    // provider text says.
                    response.Add(new BaggageBaseDTOModel
                    {
                        PassengerType = "Infant",
                        BaggageType = "Checkin",
                        BaggagePiece = "1",
                        BaggageWeight = "5",
                        BaggageWeightMeasureUnit = checkinBaggageType.ToUpper()
                    });
                }
            }

            if (!string.IsNullOrWhiteSpace(flight.CabinBaggage))
            {
                // Cabin text is parsed and mapped the same way as checked baggage, with the
                // entries tagged "Hand".
                var match = Regex.Match(flight.CabinBaggage, @"^(\d+)(.*)");

                if (match.Success)
                {
                    var cabinBaggageWeight = match.Groups[1].Value.Trim();
                    var cabinBaggageType = match.Groups[2].Value.Trim();

                    response.Add(new BaggageBaseDTOModel
                    {
                        PassengerType = "Adult",
                        BaggageType = "Hand",
                        BaggagePiece = cabinBaggageType.ToLower() == "pc" ? cabinBaggageWeight : Convert.ToInt32(cabinBaggageWeight) > 0 ? "1" : "0",
                        BaggageWeight = cabinBaggageType.ToLower() == "pc" ? null : cabinBaggageWeight,
                        BaggageWeightMeasureUnit = cabinBaggageType.ToUpper()
                    });

                    response.Add(new BaggageBaseDTOModel
                    {
                        PassengerType = "Child",
                        BaggageType = "Hand",
                        BaggagePiece = cabinBaggageType.ToLower() == "pc" ? cabinBaggageWeight : Convert.ToInt32(cabinBaggageWeight) > 0 ? "1" : "0",
                        BaggageWeight = cabinBaggageType.ToLower() == "pc" ? null : cabinBaggageWeight,
                        BaggageWeightMeasureUnit = cabinBaggageType.ToUpper()
                    });

                    response.Add(new BaggageBaseDTOModel
                    {
                        PassengerType = "Infant",
                        BaggageType = "Hand",
                        BaggagePiece = "1",
                        BaggageWeight = "5",
                        BaggageWeightMeasureUnit = cabinBaggageType.ToUpper()
                    });
                }
            }

            return response;
        }
    }
}
