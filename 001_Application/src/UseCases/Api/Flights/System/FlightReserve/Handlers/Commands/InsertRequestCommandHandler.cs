/*
 * Turns the result of a system flight reservation attempt into one stored request record and
 * returns that record's id. A MediatR handler reads four inputs carried by one command: the
 * search, the chosen proposal, the customer's reserve request and the provider's response. It maps
 * them into a RequestsModel that holds a nested proposal, its fare rules, flight groups with
 * segments and baggage, and passengers with one coupon per route. Adult fare rules are always
 * written, while child and infant rules are appended afterwards only when such passengers exist.
 * The finished graph is handed to the repository with one AddAsync call and one SaveChangesAsync
 * call.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.UseCases.Api.Flights.System.FlightReserve.Commands;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightReserve.Handlers.Commands;

/// <summary>
/// Handles InsertRequestCommand and answers with an int id. Its only dependency is the
/// RequestsModel repository from the primary constructor, and the entire graph is built in memory
/// first, so the repository only ever sees one finished object.
/// </summary>
public class InsertRequestCommandHandler(IRepository<RequestsModel> requestsRepository)
    : IRequestHandler<InsertRequestCommand, int>
{
    /// <summary>
    /// Used only at the end of Handle, to add the finished record and save it.
    /// </summary>
    private readonly IRepository<RequestsModel> _requestsRepository = requestsRepository;

    /// <summary>
    /// Builds the record in three steps: the object initializer maps every field, the CHD and INF
    /// checks append fare rules, and then the repository adds and saves it. Flight groups and
    /// segment details are sorted by DepartureDateTime and baggage by PassengerType, and a null
    /// baggage source stays null. Each passenger gets one coupon per proposal group, unsorted and
    /// keyed by RouteNo, so 2 passengers on 2 groups give 4 coupons. Names are upper-cased and then
    /// trimmed. A non-blank PassportNumber makes the document Passport; otherwise it is NationalID
    /// with IdentityNumber.
    /// </summary>
    public async Task<int> Handle(InsertRequestCommand inputParams, CancellationToken cancellationToken)
    {
        // TripTypeId is OneWay only when ReqRouteCount is exactly 1, and any other count, such as
        // 2 or 0, gives RoundTripBundled. The status follows response.Successful. RequestDateTime
        // is parsed as a DateTimeOffset and converted to UTC, so a null or unparsable value
        // throws, while an empty TimeLimit becomes null. Error texts are trimmed but may stay
        // null. TotalFareRulesAmount adds the three totals, so markup 10, markup 5 and discount 2
        // give 17. Extras, adjustment and refundable amounts start at 0, so TotalAmount and
        // FinalAmount both equal TotalPrice.
        var model = new RequestsModel()
        {
            ClientId = inputParams.ClientProvider.ClientId,

            ReqRouteCount = inputParams.flightSearch.ReqRouteCount,
            TripTypeId = inputParams.flightSearch.ReqRouteCount == 1 ? (int)Enums.Shared.TripType.OneWay : (int)Enums.Shared.TripType.RoundTripBundled,

            MobNo = inputParams.request.Mobile,
            TelNo = inputParams.request.Phone,
            EMail = inputParams.request.Email,

            AdultCount = inputParams.flightSearch.AdultCount,
            ChildCount = inputParams.flightSearch.ChildCount,
            InfantCount = inputParams.flightSearch.InfantCount,

            RequestTypeId = (int)Enums.Shared.RequestTypes.Reserve,
            RequestStatusTypeId = inputParams.response.Successful ? (int)Enums.Shared.RequestStatusTypes.Reserved : (int)Enums.Shared.RequestStatusTypes.ReservationFailed,

            ReservationID = inputParams.response.ReservationID,
            ReservationIDEx = inputParams.response.ReservationIDEx,
            Reference = inputParams.response.Reference,
            IssueReference = null,
            ReservationNo = null,
            RequestDateTime = DateTimeOffset.Parse(inputParams.response.RequestDateTime).UtcDateTime,

            TimeLimit = !string.IsNullOrEmpty(inputParams.response.TimeLimit)
                ? DateTimeOffset.Parse(inputParams.response.TimeLimit).UtcDateTime
                : null,

            ErrorCode = inputParams.response.ErrorCode?.Trim(),
            ErrorMessage = inputParams.response.ErrorMessage?.Trim(),
            EndUserMessageCode = inputParams.response.EndUserMessageCode?.Trim(),
            EndUserMessage = inputParams.response.EndUserMessage?.Trim(),

            RegDateTime = DateTime.UtcNow,

            RequestCreationMethodTypeId = (int)Enums.Shared.RequestCreationMethodType.System,

            RequestFlightProposal = new RequestFlightProposalsModel()
            {
                ProviderId = inputParams.flightSearchProposal.ProviderId,
                FlightProposalReference = inputParams.flightSearchProposal.FlightProposalReference,
                FlightProposalReferenceEx = inputParams.flightSearchProposal.FlightProposalReferenceEx,
                System = inputParams.flightSearchProposal.System,
                IsCharter = inputParams.flightSearchProposal.IsCharter,
                Route = inputParams.flightSearchProposal.Route,
                MarketingAirline = inputParams.flightSearchProposal.MarketingAirline,
                RefundMethod = inputParams.flightSearchProposal.RefundMethod,

                AdultFareRef = inputParams.flightSearchProposal.AdultFareRef,
                AdultTaxRef = inputParams.flightSearchProposal.AdultTaxRef,
                AdultPriceRef = inputParams.flightSearchProposal.AdultPriceRef,
                AdultPrice = inputParams.flightSearchProposal.AdultPrice,
                ChildFareRef = inputParams.flightSearchProposal.ChildFareRef,
                ChildTaxRef = inputParams.flightSearchProposal.ChildTaxRef,
                ChildPriceRef = inputParams.flightSearchProposal.ChildPriceRef,
                ChildPrice = inputParams.flightSearchProposal.ChildPrice,
                InfantFareRef = inputParams.flightSearchProposal.InfantFareRef,
                InfantTaxRef = inputParams.flightSearchProposal.InfantTaxRef,
                InfantPriceRef = inputParams.flightSearchProposal.InfantPriceRef,
                InfantPrice = inputParams.flightSearchProposal.InfantPrice,
                IsPendingIssuance = inputParams.flightSearchProposal.IsPendingIssuance,
                PendingIssuanceMaxWait = inputParams.flightSearchProposal.PendingIssuanceMaxWait,

                RequestFlightProposalFareRules = new List<RequestFlightProposalFareRulesModel>()
                {
                    new RequestFlightProposalFareRulesModel()
                    {
                        // The three adult rules (markup 1, markup 2 and discount) are always
                        // written, even when no adult passenger is present. Each rule carries an
                        // amount, its reference amount, and the reference currency and rate that
                        // this rule type shares across age types. The CHD and INF blocks below
                        // reuse the same currency fields with their own amounts.
                        AgeTypeId = (int)Enums.Shared.AgeTypes.ADL,
                        FlightFareRuleTypeId = (int)Enums.Shared.FlightFareRuleType.Marckup1,
                        FareRuleAmount = inputParams.flightSearchProposal.AdultMarkup1Amount,
                        FareRuleAmountRef = inputParams.flightSearchProposal.AdultMarkup1AmountRef,
                        FareRuleRefCurrencyId = inputParams.flightSearchProposal.Markup1RefCurrencyId,
                        FareRuleRefCurrencyExchangeRate = inputParams.flightSearchProposal.Markup1RefCurrencyExchangeRate
                    },
                    new RequestFlightProposalFareRulesModel()
                    {
                        AgeTypeId = (int)Enums.Shared.AgeTypes.ADL,
                        FlightFareRuleTypeId = (int)Enums.Shared.FlightFareRuleType.Marckup2,
                        FareRuleAmount = inputParams.flightSearchProposal.AdultMarkup2Amount,
                        FareRuleAmountRef = inputParams.flightSearchProposal.AdultMarkup2AmountRef,
                        FareRuleRefCurrencyId = inputParams.flightSearchProposal.Markup2RefCurrencyId,
                        FareRuleRefCurrencyExchangeRate = inputParams.flightSearchProposal.Markup2RefCurrencyExchangeRate
                    },
                    new RequestFlightProposalFareRulesModel()
                    {
                        AgeTypeId = (int)Enums.Shared.AgeTypes.ADL,
                        FlightFareRuleTypeId = (int)Enums.Shared.FlightFareRuleType.Discount,
                        FareRuleAmount = inputParams.flightSearchProposal.AdultDiscountAmount,
                        FareRuleAmountRef = inputParams.flightSearchProposal.AdultDiscountAmountRef,
                        FareRuleRefCurrencyId = inputParams.flightSearchProposal.DiscountRefCurrencyId,
                        FareRuleRefCurrencyExchangeRate = inputParams.flightSearchProposal.DiscountRefCurrencyExchangeRate
                    }
                },

                TotalFareRef = inputParams.flightSearchProposal.TotalFareRef,
                TotalTaxRef = inputParams.flightSearchProposal.TotalTaxRef,
                TotalPriceRef = inputParams.flightSearchProposal.TotalPriceRef,
                TotalFareRulesAmount = inputParams.flightSearchProposal.TotalMarkup1Amount +
                                       inputParams.flightSearchProposal.TotalMarkup2Amount +
                                       inputParams.flightSearchProposal.TotalDiscountAmount,
                TotalPrice = inputParams.flightSearchProposal.TotalPrice,
                ExtraServicesAmount = 0,
                AdjustmentAmount = 0,
                TotalAmount = inputParams.flightSearchProposal.TotalPrice,
                RefundableAmount = 0,
                FinalAmount = inputParams.flightSearchProposal.TotalPrice,
                Provider_CurrencyId = inputParams.flightSearchProposal.Provider_CurrencyId,
                Provider_CurrencyExchangeRate = inputParams.flightSearchProposal.Provider_CurrencyExchangeRate,
                Client_CurrencyId = inputParams.flightSearchProposal.Client_CurrencyId,
                Client_CurrencyExchangeRate = inputParams.flightSearchProposal.Client_CurrencyExchangeRate,

                RequestFlightProposalGroups = inputParams.flightSearchProposal.FlightSearchProposalGroups
                    .Select(flightGroup => new RequestFlightProposalGroupsModel()
                    {
                        RouteNo = flightGroup.RouteNo,
                        OriginCode = flightGroup.OriginCode,
                        OriginAirportName = flightGroup.OriginAirportName,
                        OriginCity = flightGroup.OriginCity,
                        DestinationCode = flightGroup.DestinationCode,
                        DestinationAirportName = flightGroup.DestinationAirportName,
                        DestinationCity = flightGroup.DestinationCity,
                        AirlineCode = flightGroup.AirlineCode,
                        AirlineName = flightGroup.AirlineName,
                        DepartureDateTime = flightGroup.DepartureDateTime,
                        ArrivalDateTime = flightGroup.ArrivalDateTime,
                        NumberOfStops = flightGroup.NumberOfStops,
                        TimeOfStops = flightGroup.TimeOfStops,
                        Duration = flightGroup.Duration,
                        CabinClass = flightGroup.CabinClass,
                        CabinClassName = flightGroup.CabinClassName,
                        RequestFlightProposalGroupDetails = flightGroup.FlightSearchProposalGroupDetails
                            .Select(flightDetail => new RequestFlightProposalGroupDetailsModel()
                            {
                                FlightID = flightDetail.FlightID,
                                OriginCode = flightDetail.OriginCode,
                                OriginAirportName = flightDetail.OriginAirportName,
                                OriginCity = flightDetail.OriginCity,
                                DestinationCode = flightDetail.DestinationCode,
                                DestinationAirportName = flightDetail.DestinationAirportName,
                                DestinationCity = flightDetail.DestinationCity,
                                MarketingAirline = flightDetail.MarketingAirline,
                                OperatingAirline = flightDetail.OperatingAirline,
                                FlightNumber = flightDetail.FlightNumber,
                                DepartureDateTime = flightDetail.DepartureDateTime,
                                ArrivalDateTime = flightDetail.ArrivalDateTime,
                                Duration = flightDetail.Duration,
                                Aircraft = flightDetail.Aircraft,
                                FlightClass = flightDetail.FlightClass,
                                RequestFlightProposalGroupDetailBaggages = flightDetail
                                    .FlightSearchProposalGroupDetailBaggages?
                                    .Select(baggage => new RequestFlightProposalGroupDetailBaggagesModel()
                                    {
                                        BaggageID = baggage.BaggageID,
                                        PassengerType = baggage.PassengerType,
                                        BaggageType = baggage.BaggageType,
                                        BaggagePiece = Convert.ToInt32(baggage.BaggagePiece),
                                        BaggageWeight = Convert.ToDouble(baggage.BaggageWeight),
                                        BaggageWeightMeasureUnit = baggage.BaggageWeightMeasureUnit,
                                        IsCalculated = baggage.IsCalculated
                                    })
                                    .OrderBy(o => o.PassengerType)
                                    .ToList()
                            })
                            .OrderBy(o => o.DepartureDateTime)
                            .ToList()
                    })
                    .OrderBy(o => o.DepartureDateTime)
                    .ToList()
            },

            RequestPassengers = inputParams.request.Passengers.Select(item => new RequestPassengersModel()
            {
                AgeType = item.Type,
                Gender = item.Gender,
                FirstName_EN = item.FirstName.ToUpper().Trim(),
                LastName_EN = item.LastName.ToUpper().Trim(),
                DateOfBirth = item.DateOfBirth,
                PlaceOfBirth = item.PlaceOfBirth,
                RequestPassengerDocumentTypeId = !string.IsNullOrWhiteSpace(item.PassportNumber) ? (int)Enums.Shared.RequestPassengerDocumentType.Passport : (int)Enums.Shared.RequestPassengerDocumentType.NationalID,
                DocumentNumber = !string.IsNullOrWhiteSpace(item.PassportNumber)
                    ? item.PassportNumber
                    : item.IdentityNumber,
                PassportExpiryDate = item.PassportExpiryDate,
                PlaceOfIssue = item.PlaceOfIssue,
                PNR = null,
                TicketNo = null,

                RequestPassengerCoupons = inputParams.flightSearchProposal.FlightSearchProposalGroups
                    .Select(flightGroup => new RequestPassengerCouponsModel()
                    {
                        RequestFlightProposalGroupRouteNo = flightGroup.RouteNo,
                        PNR = null,
                        TicketNo = null
                    })
                    .ToList()
            }).ToList()
        };

        // Child rules are added once if at least one passenger's AgeType equals CHD ignoring case,
        // however many children there are; a null AgeType would throw here. For example, one adult
        // and two children give 3 + 3 = 6 fare rules. The check reads the mapped passengers, so it
        // follows request.Passengers rather than flightSearch.ChildCount.
        if (model.RequestPassengers.Any(c => c.AgeType.ToUpper() == "CHD"))
        {
            // Same shape as the adult markup 1 rule, with the CHD age type and child amounts; the
            // currency id and rate still come from the markup 1 fields.
            model.RequestFlightProposal.RequestFlightProposalFareRules.Add(new RequestFlightProposalFareRulesModel()
            {
                AgeTypeId = (int)Enums.Shared.AgeTypes.CHD,
                FlightFareRuleTypeId = (int)Enums.Shared.FlightFareRuleType.Marckup1,
                FareRuleAmount = inputParams.flightSearchProposal.ChildMarkup1Amount,
                FareRuleAmountRef = inputParams.flightSearchProposal.ChildMarkup1AmountRef,
                FareRuleRefCurrencyId = inputParams.flightSearchProposal.Markup1RefCurrencyId,
                FareRuleRefCurrencyExchangeRate = inputParams.flightSearchProposal.Markup1RefCurrencyExchangeRate
            });
            // Child markup 2, priced from the markup 2 currency fields.
            model.RequestFlightProposal.RequestFlightProposalFareRules.Add(new RequestFlightProposalFareRulesModel()
            {
                AgeTypeId = (int)Enums.Shared.AgeTypes.CHD,
                FlightFareRuleTypeId = (int)Enums.Shared.FlightFareRuleType.Marckup2,
                FareRuleAmount = inputParams.flightSearchProposal.ChildMarkup2Amount,
                FareRuleAmountRef = inputParams.flightSearchProposal.ChildMarkup2AmountRef,
                FareRuleRefCurrencyId = inputParams.flightSearchProposal.Markup2RefCurrencyId,
                FareRuleRefCurrencyExchangeRate = inputParams.flightSearchProposal.Markup2RefCurrencyExchangeRate
            });
            // Child discount, which completes the three-rule set for CHD.
            model.RequestFlightProposal.RequestFlightProposalFareRules.Add(new RequestFlightProposalFareRulesModel()
            {
                AgeTypeId = (int)Enums.Shared.AgeTypes.CHD,
                FlightFareRuleTypeId = (int)Enums.Shared.FlightFareRuleType.Discount,
                FareRuleAmount = inputParams.flightSearchProposal.ChildDiscountAmount,
                FareRuleAmountRef = inputParams.flightSearchProposal.ChildDiscountAmountRef,
                FareRuleRefCurrencyId = inputParams.flightSearchProposal.DiscountRefCurrencyId,
                FareRuleRefCurrencyExchangeRate = inputParams.flightSearchProposal.DiscountRefCurrencyExchangeRate
            });
        }

        // Infant rules follow the same pattern as child rules: they are added once when any
        // passenger's AgeType is INF in any case. With one adult, one child and one infant, the
        // list holds 9 rules in the order adult, child, infant.
        if (model.RequestPassengers.Any(c => c.AgeType.ToUpper() == "INF"))
        {
            // Infant markup 1, using the same markup 1 currency id and rate as the other age
            // types.
            model.RequestFlightProposal.RequestFlightProposalFareRules.Add(new RequestFlightProposalFareRulesModel()
            {
                AgeTypeId = (int)Enums.Shared.AgeTypes.INF,
                FlightFareRuleTypeId = (int)Enums.Shared.FlightFareRuleType.Marckup1,
                FareRuleAmount = inputParams.flightSearchProposal.InfantMarkup1Amount,
                FareRuleAmountRef = inputParams.flightSearchProposal.InfantMarkup1AmountRef,
                FareRuleRefCurrencyId = inputParams.flightSearchProposal.Markup1RefCurrencyId,
                FareRuleRefCurrencyExchangeRate = inputParams.flightSearchProposal.Markup1RefCurrencyExchangeRate
            });
            // Infant markup 2, with its own amounts.
            model.RequestFlightProposal.RequestFlightProposalFareRules.Add(new RequestFlightProposalFareRulesModel()
            {
                AgeTypeId = (int)Enums.Shared.AgeTypes.INF,
                FlightFareRuleTypeId = (int)Enums.Shared.FlightFareRuleType.Marckup2,
                FareRuleAmount = inputParams.flightSearchProposal.InfantMarkup2Amount,
                FareRuleAmountRef = inputParams.flightSearchProposal.InfantMarkup2AmountRef,
                FareRuleRefCurrencyId = inputParams.flightSearchProposal.Markup2RefCurrencyId,
                FareRuleRefCurrencyExchangeRate = inputParams.flightSearchProposal.Markup2RefCurrencyExchangeRate
            });
            // Infant discount, the last rule appended.
            model.RequestFlightProposal.RequestFlightProposalFareRules.Add(new RequestFlightProposalFareRulesModel()
            {
                AgeTypeId = (int)Enums.Shared.AgeTypes.INF,
                FlightFareRuleTypeId = (int)Enums.Shared.FlightFareRuleType.Discount,
                FareRuleAmount = inputParams.flightSearchProposal.InfantDiscountAmount,
                FareRuleAmountRef = inputParams.flightSearchProposal.InfantDiscountAmountRef,
                FareRuleRefCurrencyId = inputParams.flightSearchProposal.DiscountRefCurrencyId,
                FareRuleRefCurrencyExchangeRate = inputParams.flightSearchProposal.DiscountRefCurrencyExchangeRate
            });
        }

        // The repository is reached only after the full graph has been built, so an exception
        // during mapping leaves nothing added. The whole graph goes in with the root object, and
        // no child list is added separately.
        await _requestsRepository.AddAsync(model);
        // One save covers the root and every nested list built above.
        await _requestsRepository.SaveChangesAsync();

        // Id is read after the save, so the caller receives the key held by the saved record.
        return model.Id;
    }
}
