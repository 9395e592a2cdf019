/*
 * Builds the price breakdown of a booking request's flight proposal for the panel. Handle loads
 * the one proposal for the request with its groups, request and currencies. It then fills a DTO
 * with exchange rates, a summary, per-age fares for each flight group and a TRY conversion of the
 * total ticket fare. When FindType is ForView it also fills the summary totals and lists the
 * proposal's fare rules with titles in the user's language. Otherwise the summary holds only a
 * zero fare-rules amount and the fare rule list stays empty.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Shared;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Enums.Panel;
using Application.Enums.Shared;
using Application.UseCases.Panel.Bookings.Requests.Queries;
using Application.Utilities;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Queries
{
    /// <summary>
    /// MediatR sends each GetRequestPriceDetailsQuery here, and the handler returns the priced DTO.
    /// </summary>
    public class GetRequestPriceDetailsQueryHandler : IRequestHandler<GetRequestPriceDetailsQuery, TempRequestPriceDetailsDTOModel>
    {
        /// <summary>
        /// Reads the proposal row for the request, together with the related data that the price
        /// mapping dereferences.
        /// </summary>
        private readonly IRepository<RequestFlightProposalsModel> _repository;
        /// <summary>
        /// Queried only in view mode, and filtered by the loaded proposal's Id.
        /// </summary>
        private readonly IRepository<RequestFlightProposalFareRulesModel> _requestFlightProposalFareRulesRepository;
        /// <summary>
        /// Only the language is used, and it picks between Farsi and English titles.
        /// </summary>
        private readonly ICurrentUserContext _currentUserContext;
        /// <summary>
        /// Turns the provider-currency total ticket fare into TRY.
        /// </summary>
        private readonly ICurrencyConvertor _currencyConvertor;
        public GetRequestPriceDetailsQueryHandler(IRepository<RequestFlightProposalsModel> repository, IRepository<RequestFlightProposalFareRulesModel> requestFlightProposalFareRulesRepository, ICurrentUserContext currentUserContext, ICurrencyConvertor currencyConvertor)
        {
            _repository = repository;
            _requestFlightProposalFareRulesRepository = requestFlightProposalFareRulesRepository;
            _currentUserContext = currentUserContext;
            _currencyConvertor = currencyConvertor;
        }
        /// <summary>
        /// FindType decides the shape of the result. ForView gets the full summary and the fare
        /// rules, and any other value gets the flight groups with a minimal summary.
        /// </summary>
        public async Task<TempRequestPriceDetailsDTOModel> Handle(GetRequestPriceDetailsQuery inputParams, CancellationToken cancellationToken)
        {
            // The includes are needed because the mapping below reads the groups, the request and
            // both currencies. The code reads result without a null check and calls .Value on both
            // exchange rates. So a proposal must exist for the RequestId and both rates must be
            // set, or .Value throws InvalidOperationException.
            var result = await _repository.SingleOrDefaultAsync(c => c.RequestId == inputParams.RequestId, c => c.RequestFlightProposalGroups, c => c.Request, c => c.Provider_Currency, c => c.Client_Currency);
            // The summary is always created, either full or with TotalFareRulesAmount 0, so the
            // TRY field can be set on it afterwards. Both lists start empty, so callers get empty
            // lists instead of null when nothing fills them. PassengerCount adds the three age
            // counts: 2 adults, 1 child and 1 infant give 4.
            var data = new TempRequestPriceDetailsDTOModel
            {
                IsShowSummary = true,
                ClientCurrencyValue = ExchangeRateCalculator.GetAppliedCurrencyValue(result.Client_Currency.IsBiggerThanLira, result.Client_CurrencyExchangeRate.Value),
                ProviderCurrencyValue = ExchangeRateCalculator.GetAppliedCurrencyValue(result.Provider_Currency.IsBiggerThanLira, result.Provider_CurrencyExchangeRate.Value),
                ClientExchangeRate = result.Client_CurrencyExchangeRate.Value,
                ProviderExchangeRate = result.Provider_CurrencyExchangeRate.Value,
                FlightGroupsSummary = new List<TempRequestPriceDetailFlightGroupSummeryDTOModel>(),
                FlightProposalFareRules = new List<TempRequestFlightProposalFareRulesDTOModel>(),
                Summary = (inputParams.FindType == RequestFindType.ForView) ? new TempRequestPriceDetailSummaryDTOModel
                {
                    PassengerCount = result.Request.AdultCount + result.Request.ChildCount + result.Request.InfantCount,
                    TotalBaseFare = result.TotalFareRef,
                    TotalTax = result.TotalTaxRef,
                    TotalTicketFare = result.TotalPriceRef,
                    TotalPrice = result.TotalPrice,
                    ExtraServicesAmount = result.ExtraServicesAmount,
                    AdjustementAmount = result.AdjustmentAmount,
                    TotalAmount = result.TotalAmount,
                    RefundableAmount = result.RefundableAmount,
                    FinalAmount = result.FinalAmount,
                    TotalFareRulesAmount = result.TotalFareRulesAmount,
                } : new TempRequestPriceDetailSummaryDTOModel
                {
                    TotalFareRulesAmount = 0
                },
                TotalAmount = result.TotalAmount,
                FlightGroups = (result.Request.TripTypeId == (int)TripType.RoundTripBundled) ? new List<TempRequestPriceDetailFlightGroupsDTOModel>()
                {
                    new TempRequestPriceDetailFlightGroupsDTOModel
                    {
                        // A bundled round trip yields a single group built from the proposal's own
                        // per-age fares, and a null fare becomes 0. Other trip types map each
                        // proposal group. For each field they take the group's value, fall back to
                        // its parent proposal's value, and then fall back to 0. For example, a
                        // group whose AdultFareRef is null gets BaseFare 120 when its proposal has
                        // 120. Passenger counts always come from the request.
                        AdultPersonFare = new TempRequestPriceDetailFlightGroupPersonFaresDTOModel
                        {
                            BaseFare = result.AdultFareRef.GetValueOrDefault(),
                            Tax = result.AdultTaxRef.GetValueOrDefault(),
                            TicketFare = result.AdultPriceRef.GetValueOrDefault(),
                            Price = result.AdultPrice.GetValueOrDefault(),
                            PassengerCount = result.Request.AdultCount,
                        },
                        ChildPersonFare = new TempRequestPriceDetailFlightGroupPersonFaresDTOModel
                        {
                            BaseFare = result.ChildFareRef.GetValueOrDefault(),
                            Tax = result.ChildTaxRef.GetValueOrDefault(),
                            TicketFare = result.ChildPriceRef.GetValueOrDefault(),
                            Price = result.ChildPrice.GetValueOrDefault(),
                            PassengerCount = result.Request.ChildCount,
                        },
                        InfantPersonFare = new TempRequestPriceDetailFlightGroupPersonFaresDTOModel
                        {
                            BaseFare = result.InfantFareRef.GetValueOrDefault(),
                            Tax = result.InfantTaxRef.GetValueOrDefault(),
                            TicketFare = result.InfantPriceRef.GetValueOrDefault(),
                            Price = result.InfantPrice.GetValueOrDefault(),
                            PassengerCount = result.Request.InfantCount,
                        }
                    }
                } : result.RequestFlightProposalGroups.Select(c => new TempRequestPriceDetailFlightGroupsDTOModel
                {
                    AdultPersonFare = new TempRequestPriceDetailFlightGroupPersonFaresDTOModel
                    {
                        BaseFare = c.AdultFareRef ?? c.RequestFlightProposal.AdultFareRef.GetValueOrDefault(),
                        Tax = c.AdultTaxRef ?? c.RequestFlightProposal.AdultTaxRef.GetValueOrDefault(),
                        TicketFare = c.AdultPriceRef ?? c.RequestFlightProposal.AdultPriceRef.GetValueOrDefault(),
                        Price = c.AdultPrice ?? c.RequestFlightProposal.AdultPrice.GetValueOrDefault(),
                        PassengerCount = result.Request.AdultCount
                    },
                    ChildPersonFare = new TempRequestPriceDetailFlightGroupPersonFaresDTOModel
                    {
                        BaseFare = c.ChildFareRef ?? c.RequestFlightProposal.ChildFareRef.GetValueOrDefault(),
                        Tax = c.ChildTaxRef ?? c.RequestFlightProposal.ChildTaxRef.GetValueOrDefault(),
                        TicketFare = c.ChildPriceRef ?? c.RequestFlightProposal.ChildPriceRef.GetValueOrDefault(),
                        Price = c.ChildPrice ?? c.RequestFlightProposal.ChildPrice.GetValueOrDefault(),
                        PassengerCount = result.Request.ChildCount
                    },
                    InfantPersonFare = new TempRequestPriceDetailFlightGroupPersonFaresDTOModel
                    {
                        BaseFare = c.InfantFareRef ?? c.RequestFlightProposal.InfantFareRef.GetValueOrDefault(),
                        Tax = c.InfantTaxRef ?? c.RequestFlightProposal.InfantTaxRef.GetValueOrDefault(),
                        TicketFare = c.InfantPriceRef ?? c.RequestFlightProposal.InfantPriceRef.GetValueOrDefault(),
                        Price = c.InfantPrice ?? c.RequestFlightProposal.InfantPrice.GetValueOrDefault(),
                        PassengerCount = result.Request.InfantCount
                    },
                }).ToList()
            };
            // Runs in both modes and uses the provider rate stored on the proposal rather than a
            // fresh one. Provider_CurrencyId must be set. It is cast straight to CurrencyType, so
            // the stored ids must match that enum's values.
            data.Summary.TRY_TotalTicketFare = await _currencyConvertor.Convert(result.TotalPriceRef,
               (CurrencyType)result.Provider_CurrencyId.Value, CurrencyType.TRY, data.ProviderExchangeRate, 0);
            // Only the view needs fare rules, so other modes skip this query.
            if (inputParams.FindType == RequestFindType.ForView)
            {
                // The includes supply the currency code and the two title tables used in the
                // projection. A Farsi user gets Title_FA, and any other language gets Title_EN. A
                // rule without an exchange rate shows "-" as its currency value string, because a
                // formatted rate cannot be built without a value.
                var query = _requestFlightProposalFareRulesRepository.Where(c => c.RequestFlightProposalId == result.Id,
                        c => c.FareRuleRefCurrency,
                        c => c.AgeType,
                        c => c.FlightFareRuleType)
                        .Select(x => new TempRequestFlightProposalFareRulesDTOModel()
                        {
                            AgeType = (_currentUserContext.GetLanguage() == Language.Farsi) ? x.AgeType.Title_FA : x.AgeType.Title_EN,
                            FlightFareRuleType = (_currentUserContext.GetLanguage() == Language.Farsi) ? x.FlightFareRuleType.Title_FA : x.FlightFareRuleType.Title_EN,
                            FareRuleAmountRef = x.FareRuleAmountRef,
                            FareRuleCurrencyValueString = ((!x.FareRuleRefCurrencyExchangeRate.HasValue) ? "-" : ExchangeRateCalculator.GetAppliedCurrencyValueString(x.FareRuleRefCurrency.IsBiggerThanLira, x.FareRuleRefCurrency.Code, x.FareRuleRefCurrencyExchangeRate.Value)),
                            FareRuleRefCurrency = x.FareRuleRefCurrency.Code,
                            FareRuleAmount = x.FareRuleAmount,
                        });

                // The query above is only built; ExecuteQuery runs it, and its rows replace the
                // empty list set in the initializer.
                data.FlightProposalFareRules = await _requestFlightProposalFareRulesRepository.ExecuteQuery(query);
            }
            // In non-view mode the returned DTO keeps an empty fare rule list and a summary whose
            // only set values are TotalFareRulesAmount 0 and the TRY ticket fare.
            return data;
        }
    }
}
