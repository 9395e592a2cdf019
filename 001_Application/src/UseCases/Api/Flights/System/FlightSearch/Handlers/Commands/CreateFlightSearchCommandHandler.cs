/*
 * Turns one finished flight search, made of its client, request and response, into a single
 * FlightSearchesModel record and stores it through a Mongo repository. Handle copies the first two
 * legs and the passenger counts from the request. It flattens every proposal, with its groups,
 * flight details and baggage, into nested models and derives per-passenger-type price and rule
 * fields. The proposal list is then serialized to JSON and Brotli-compressed, and each provider's
 * raw request and response text is compressed the same way. The insert starts on a background task
 * that is not awaited, and timing figures are written back into the response's _et string before
 * the model is returned.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using Domain.MongoModels.Bookings;
using MediatR;
using Newtonsoft.Json;
using System.Diagnostics;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Handlers.Commands
{
    /// <summary>
    /// MediatR handler for CreateFlightSearchCommand: sending that command runs Handle and yields
    /// the built FlightSearchesModel. The only state the handler holds is the repository, and
    /// everything built for a call lives in Handle's locals.
    /// </summary>
    public class CreateFlightSearchCommandHandler : IRequestHandler<CreateFlightSearchCommand, FlightSearchesModel>
    {
        /// <summary>
        /// Handle uses this repository for one thing only: a single InsertOneAsync call per search,
        /// which runs on a background task.
        /// </summary>
        private readonly IMongoRepository<FlightSearchesModel> _flightSearchesMongoRepository;

        /// <summary>
        /// The repository is supplied by whoever constructs the handler and is kept for the insert
        /// at the end of Handle.
        /// </summary>
        public CreateFlightSearchCommandHandler(IMongoRepository<FlightSearchesModel> flightSearchesMongoRepository)
        {
            _flightSearchesMongoRepository = flightSearchesMongoRepository;
        }

        /// <summary>
        /// The mapping runs on the caller's thread, and only the compressions are awaited. The
        /// database write is dispatched but not awaited, so the method returns as soon as the model
        /// is built and the insert is queued. Departure dates pass through ToLocalTime, so the
        /// stored leg dates depend on the server's time zone, while RegDateTime is stored in UTC.
        /// </summary>
        public async Task<FlightSearchesModel> Handle(CreateFlightSearchCommand inputParams, CancellationToken cancellationToken)
        {
            // The stopwatch starts before any mapping, so the first lap includes building the
            // nested proposal models, the JSON serialization and every compression.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            // Only the first two OriginDestinations are copied. With one leg the second-leg fields
            // stay null; with three, the third counts only in ReqRouteCount. For each present leg,
            // and for Adult, Child and Infant, .Value is read, so those must be set. Error texts
            // longer than three characters lose their last three characters before trimming:
            // "E1234xyz" becomes "E1234", while shorter ones are only trimmed. Each passenger type
            // takes the first Pricing entry whose lower-cased PaxType equals "adult", "child" or
            // "infant"; if none matches, its fields are null. Missing total rule amounts fall back
            // to default rather than null.
            var model = new FlightSearchesModel
            {
                ClientId = inputParams.client.Id,

                ReqRouteCount = inputParams.request.OriginDestinations.Count(),
                OriginCode1 = inputParams.request.OriginDestinations.Count() >= 1 ? inputParams.request.OriginDestinations[0].Origin : default,
                OriginCode1IsCity = inputParams.request.OriginDestinations.Count() < 1 ? default(bool?) : inputParams.request.OriginDestinations[0].OriginIsCity.Value,
                DestinationCode1 = inputParams.request.OriginDestinations.Count() >= 1 ? inputParams.request.OriginDestinations[0].Destination : default,
                DestinationCode1IsCity = inputParams.request.OriginDestinations.Count() < 1 ? default(bool?) : inputParams.request.OriginDestinations[0].DestinationIsCity.Value,
                DepartureDate1 = inputParams.request.OriginDestinations.Count() < 1 ? default(DateTime?) : inputParams.request.OriginDestinations[0].DepartureDate.Value.ToLocalTime(),
                OriginCode2 = inputParams.request.OriginDestinations.Count() >= 2 ? inputParams.request.OriginDestinations[1].Origin : default,
                OriginCode2IsCity = inputParams.request.OriginDestinations.Count() < 2 ? default(bool?) : inputParams.request.OriginDestinations[1].OriginIsCity.Value,
                DestinationCode2 = inputParams.request.OriginDestinations.Count() >= 2 ? inputParams.request.OriginDestinations[1].Destination : default,
                DestinationCode2IsCity = inputParams.request.OriginDestinations.Count() < 2 ? default(bool?) : inputParams.request.OriginDestinations[1].DestinationIsCity.Value,
                DepartureDate2 = inputParams.request.OriginDestinations.Count() < 2 ? default(DateTime?) : inputParams.request.OriginDestinations[1].DepartureDate.Value.ToLocalTime(),

                AdultCount = inputParams.request.Adult.Value,
                ChildCount = inputParams.request.Child.Value,
                InfantCount = inputParams.request.Infant.Value,

                ErrorCode = !string.IsNullOrEmpty(inputParams.response.ErrorCode) && inputParams.response.ErrorCode.Length > 3 ? inputParams.response.ErrorCode.Remove(inputParams.response.ErrorCode.Length - 3, 3).Trim() : inputParams.response.ErrorCode?.Trim(),
                ErrorMessage = !string.IsNullOrEmpty(inputParams.response.ErrorMessage) && inputParams.response.ErrorMessage.Length > 3 ? inputParams.response.ErrorMessage.Remove(inputParams.response.ErrorMessage.Length - 3, 3).Trim() : inputParams.response.ErrorMessage?.Trim(),
                FlightSearchProvidersData = new List<FlightSearchProviderDataModel>(),
                ExecTime = inputParams.response.ExecTime,
                RegDateTime = DateTime.UtcNow,

                FlightSearchProposals = inputParams.response.FlightProposals?.Select(flightProposal => new FlightSearchProposalsModel
                {
                    ProviderId = flightProposal.ProviderId.Value,
                    FlightProposalReference = flightProposal.Id,
                    FlightProposalReferenceEx = flightProposal.ProviderReferenceId,

                    System = flightProposal.System,
                    IsCharter = flightProposal.IsCharter,
                    Route = flightProposal.Route,

                    MarketingAirline = flightProposal.MarketingCarrier,
                    RefundMethod = flightProposal.RefundMethod,
                    PendingIssuanceMaxWait = flightProposal.PendingIssuanceMaxWait,
                    IsPendingIssuance = flightProposal.IsPendingIssuance,

                    AdultFareRef = flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "adult")?.Fare,
                    AdultTaxRef = flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "adult")?.Tax,
                    AdultPriceRef = flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "adult")?.TotalRef,
                    AdultMarkup1Amount = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "adult")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Marckup1))?.Amount,
                    AdultMarkup1AmountRef = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "adult")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Marckup1))?.RefAmount,
                    AdultMarkup2Amount = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "adult")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Marckup2))?.Amount,
                    AdultMarkup2AmountRef = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "adult")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Marckup2))?.RefAmount,
                    AdultDiscountAmount = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "adult")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Discount))?.Amount,
                    AdultDiscountAmountRef = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "adult")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Discount))?.RefAmount,
                    AdultPrice = flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "adult")?.Total,

                    ChildFareRef = flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "child")?.Fare,
                    ChildTaxRef = flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "child")?.Tax,
                    ChildPriceRef = flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "child")?.TotalRef,
                    ChildMarkup1Amount = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "child")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Marckup1))?.Amount,
                    ChildMarkup1AmountRef = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "child")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Marckup1))?.RefAmount,
                    ChildMarkup2Amount = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "child")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Marckup2))?.Amount,
                    ChildMarkup2AmountRef = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "child")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Marckup2))?.RefAmount,
                    ChildDiscountAmount = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "child")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Discount))?.Amount,
                    ChildDiscountAmountRef = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "child")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Discount))?.RefAmount,
                    ChildPrice = flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "child")?.Total,

                    InfantFareRef = flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "infant")?.Fare,
                    InfantTaxRef = flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "infant")?.Tax,
                    InfantPriceRef = flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "infant")?.TotalRef,
                    InfantMarkup1Amount = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "infant")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Marckup1))?.Amount,
                    InfantMarkup1AmountRef = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "infant")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Marckup1))?.RefAmount,
                    InfantMarkup2Amount = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "infant")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Marckup2))?.Amount,
                    InfantMarkup2AmountRef = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "infant")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Marckup2))?.RefAmount,
                    InfantDiscountAmount = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "infant")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Discount))?.Amount,
                    InfantDiscountAmountRef = (flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "infant")?.FlightFareRuleAmounts.FirstOrDefault(r => r.FlightFareRuleType == FlightFareRuleType.Discount))?.RefAmount,
                    InfantPrice = flightProposal.Pricing.FirstOrDefault(p => p.PaxType.ToLower() == "infant")?.Total,

                    TotalFareRef = flightProposal.TotalFare,
                    TotalTaxRef = flightProposal.TotalTax,
                    TotalPriceRef = flightProposal.TotalRef,

                    TotalMarkup1Amount = (flightProposal.FlightFareRuleTotalAmounts?.FirstOrDefault(x => x.FlightFareRuleType == FlightFareRuleType.Marckup1))?.Amount ?? default,
                    Markup1RefCurrencyId = (flightProposal.FlightFareRuleTotalAmounts?.FirstOrDefault(x => x.FlightFareRuleType == FlightFareRuleType.Marckup1))?.RefCurrencyId,
                    Markup1RefCurrencyExchangeRate = (flightProposal.FlightFareRuleTotalAmounts?.FirstOrDefault(x => x.FlightFareRuleType == FlightFareRuleType.Marckup1))?.RefCurrencyExchangeRate,
                    TotalMarkup2Amount = (flightProposal.FlightFareRuleTotalAmounts?.FirstOrDefault(x => x.FlightFareRuleType == FlightFareRuleType.Marckup2))?.Amount ?? default,
                    Markup2RefCurrencyId = (flightProposal.FlightFareRuleTotalAmounts?.FirstOrDefault(x => x.FlightFareRuleType == FlightFareRuleType.Marckup2))?.RefCurrencyId,
                    Markup2RefCurrencyExchangeRate = (flightProposal.FlightFareRuleTotalAmounts?.FirstOrDefault(x => x.FlightFareRuleType == FlightFareRuleType.Marckup2))?.RefCurrencyExchangeRate,
                    TotalDiscountAmount = (flightProposal.FlightFareRuleTotalAmounts?.FirstOrDefault(x => x.FlightFareRuleType == FlightFareRuleType.Discount))?.Amount ?? default,
                    DiscountRefCurrencyId = (flightProposal.FlightFareRuleTotalAmounts?.FirstOrDefault(x => x.FlightFareRuleType == FlightFareRuleType.Discount))?.RefCurrencyId,
                    DiscountRefCurrencyExchangeRate = (flightProposal.FlightFareRuleTotalAmounts?.FirstOrDefault(x => x.FlightFareRuleType == FlightFareRuleType.Discount))?.RefCurrencyExchangeRate,

                    TotalPrice = flightProposal.Total,
                    Provider_CurrencyId = flightProposal.Provider_CurrencyId,
                    Provider_CurrencyExchangeRate = flightProposal.Provider_CurrencyExchangeRate,
                    Client_CurrencyId = flightProposal.Client_CurrencyId,
                    Client_CurrencyExchangeRate = flightProposal.Client_CurrencyExchangeRate,
                    GroupKey = flightProposal.GroupKey,

                    FlightSearchProposalGroups = flightProposal.FlightGroups.Select(flightProposalGroup => new FlightSearchProposalGroupsModel
                    {
                        RouteNo = flightProposalGroup.RouteNo.Value,
                        OriginCode = flightProposalGroup.Origin,
                        OriginAirportName = flightProposalGroup.OriginAirportName,
                        OriginCity = flightProposalGroup.OriginCity,
                        DestinationCode = flightProposalGroup.Destination,
                        DestinationAirportName = flightProposalGroup.DestinationAirportName,
                        DestinationCity = flightProposalGroup.DestinationCity,
                        AirlineCode = flightProposalGroup.AirlineCode,
                        AirlineName = flightProposalGroup.AirlineName,
                        DepartureDateTime = flightProposalGroup.Departure,
                        ArrivalDateTime = flightProposalGroup.Arrival,

                        NumberOfStops = Convert.ToInt32(flightProposalGroup.NumberOfStops),
                        TimeOfStops = flightProposalGroup.TimeOfStop,
                        Duration = flightProposalGroup.Duration,

                        CabinClass = flightProposalGroup.ClassType,
                        CabinClassName = flightProposalGroup.ClassTypeName,

                        FlightSearchProposalGroupDetails = flightProposalGroup.FlightDetails.Select(flightDetail => new FlightSearchProposalGroupDetailsModel
                        {
                            FlightID = flightDetail.Id,
                            OriginCode = flightDetail.Origin,
                            OriginAirportName = flightDetail.OriginAirportName,
                            OriginCity = flightDetail.OriginCity,
                            DestinationCode = flightDetail.Destination,
                            DestinationAirportName = flightDetail.DestinationAirportName,
                            DestinationCity = flightDetail.DestinationCity,

                            MarketingAirline = flightDetail.MarketingCarrier,
                            OperatingAirline = flightDetail.OperatingCarrier,
                            FlightNumber = flightDetail.FlightNumber,

                            DepartureDateTime = flightDetail.DepartureDateTime,
                            ArrivalDateTime = flightDetail.ArrivalDateTime,
                            Duration = flightDetail.Duration,

                            Aircraft = flightDetail.Aircraft,
                            FlightClass = flightDetail.Class,

                            FlightSearchProposalGroupDetailBaggages = flightDetail.Baggages?.Select(baggage => new FlightSearchProposalGroupDetailBaggagesModel
                            {
                                BaggageID = baggage.Id,

                                PassengerType = baggage.PassengerType,

                                BaggageType = baggage.BaggageType,
                                BaggagePiece = baggage.BaggagePiece,
                                BaggageWeight = baggage.BaggageWeight,
                                BaggageWeightMeasureUnit = baggage.BaggageWeightMeasureUnit,
                                IsCalculated = baggage.IsCalculated
                            }).ToList()
                        }).ToList()
                    }).ToList()
                }).ToList()
            };

            // Collects each proposal's Id in the same order as the proposals, giving a flat
            // reference list. Because of the ?. operator, this list is null when
            // FlightSearchProposals is null, that is, when the response carried no
            // FlightProposals.
            model.FlightSearchProposalReferences = model.FlightSearchProposals?.Select(c => c.FlightProposalReference).ToList();
            // Newtonsoft serializes the proposal list with default settings. When the list is
            // null, the JSON string "null" is what gets compressed. The compressed form is stored
            // on the same model alongside the uncompressed FlightSearchProposals, so both travel
            // in the inserted document.
            model.CompressedFlightSearchProposals = (await JsonConvert.SerializeObject(model.FlightSearchProposals).BrotliCompressAsync());

            // FlightSearchProviderData is enumerated directly, so the response must carry a list,
            // which may be empty. With an empty list, FlightSearchProvidersData stays the empty
            // list created in the initializer. Entries are compressed one at a time, in provider
            // order, because each await completes before the next item starts.
            foreach (var item in inputParams.response.FlightSearchProviderData)
            {
                // Request and Response bodies are Brotli-compressed only when they are non-empty.
                // A null or empty body is stored as default instead of compressing an empty
                // string. The URL, headers, result count and execution time are copied unchanged.
                model.FlightSearchProvidersData.Add(new FlightSearchProviderDataModel
                {
                    ProviderId = item.ProviderId,
                    RequestUrl = item.RequestUrl,
                    RequesHeaders = item.RequesHeaders,
                    Request = (!string.IsNullOrEmpty(item.Request) ? await item.Request.BrotliCompressAsync() : default),
                    ResponseHeaders = item.ResponseHeaders,
                    Response = (!string.IsNullOrEmpty(item.Response) ? await item.Response.BrotliCompressAsync() : default),
                    ResultCount = item.ResultCount,
                    ExecTime = item.ExecTime,
                });
            }

            // Ends the first lap, which covers mapping, serialization and all compressions, but
            // not the database write.
            stopwatch.Stop();
            // This first lap seeds the running total that the second lap is added to below.
            long executionTimeInMilliseconds = stopwatch.ElapsedMilliseconds;
            // Builds the timing string from the provider times joined by "-", then ":" and the
            // response's ExecTime, then "|" and this handler's first lap. For example, provider
            // times 120 and 340, ExecTime 500 and a 15 ms lap give "120-340:500|15". With no
            // provider entries, the string starts with ":".
            inputParams.response._et = string.Join("-", inputParams.response.FlightSearchProviderData.Select(c => c.ExecTime)) + ":" + inputParams.response.ExecTime.ToString() + "|" + executionTimeInMilliseconds.ToString();
            // Resetting zeroes the elapsed time, so the next lap measures only the dispatch of the
            // insert and does not recount the mapping work already added to the total.
            stopwatch.Reset();
            stopwatch.Start();
            // Task.Run queues the insert on the thread pool, and the discard drops the returned
            // task, so Handle does not wait for the write to finish. An exception from
            // InsertOneAsync is held in that dropped task rather than thrown here, and the caller
            // is never told whether the document was stored.
            _ = Task.Run(async () => { await _flightSearchesMongoRepository.InsertOneAsync(model); });
            // Because the insert is only queued, this lap covers the time to hand the work to
            // Task.Run, not the time the database takes.
            stopwatch.Stop();
            // The total now spans both laps: the mapping and compression work plus the insert
            // dispatch.
            executionTimeInMilliseconds += stopwatch.ElapsedMilliseconds;
            // Appends "-", the second lap, ":" and the running total. Continuing the example, a 0
            // ms dispatch turns "120-340:500|15" into "120-340:500|15-0:15". The response object
            // is changed in place, so the caller sees this string on the same response instance it
            // passed in.
            inputParams.response._et += "-" + stopwatch.ElapsedMilliseconds.ToString() + ":" + executionTimeInMilliseconds.ToString();

            // The returned model is the same instance the background insert reads. The write may
            // still be in progress when the caller receives it, and the model includes the
            // compressed proposals and provider payloads.
            return model;
        }
    }
}
