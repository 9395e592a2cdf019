/*
 * Answers the history-list query for one exchange-rate rule. It filters history rows by rule id
 * and orders them newest first by Id. Each row is projected into a display DTO whose rate and
 * currency-name fields are filled only for the sides (providers and clients) that the rule applies
 * to. The modification time is formatted with the current user's calendar type and time zone. The
 * result is returned as the Value of a successful SysResult.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRuleChangeHistories.Queries;
using Application.Utilities;
using Domain.Models.VairableDefinitions;
using MediatR;
namespace Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRuleChangeHistories.Handlers;

internal class GetCurrencyExchangeRateRuleChangeHistoriesListQueryHandler : IRequestHandler<GetCurrencyExchangeRateRuleChangeHistoriesListQuery, SysResult>
{
    private readonly IRepository<CurrencyExchangeRateRuleChangeHistoriesModel> _repository;
    private readonly ICurrentUserContext _currentUserContext;

    public GetCurrencyExchangeRateRuleChangeHistoriesListQueryHandler(IRepository<CurrencyExchangeRateRuleChangeHistoriesModel> repository, ICurrentUserContext currentUserContext)
    {
        _repository = repository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult> Handle(GetCurrencyExchangeRateRuleChangeHistoriesListQuery request, CancellationToken cancellationToken)
    {
        // The two include expressions load both currencies of the rule, which the projection below
        // reads for IsBiggerThanLira, Code and Name. A rule id with no history still yields a
        // successful result with an empty sequence.
        var datas = _repository.Where(c => c.CurrencyExchangeRateRuleId == request.CurrencyExchangeRateRuleId,
            c => c.CurrencyExchangeRateRule.ProviderCurrency,
            c => c.CurrencyExchangeRateRule.ClientCurrency)
            .OrderByDescending(c => c.Id)
            .Select(c => new CurrencyExchangeRateRuleChangeHistoriesDTOModel
            {
                Id = c.Id,
                ModUserFullName = c.ModUser.Name,
                ModDateTime = c.ModDateTime.ToLocalDateTimeFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone()),

                NewAppliedProviderCurrencyValue = c.CurrencyExchangeRateRule.IsApplyProviders ?
                ExchangeRateCalculator.GetAppliedCurrencyValueString(c.CurrencyExchangeRateRule.ProviderCurrency.IsBiggerThanLira, c.CurrencyExchangeRateRule.ProviderCurrency.Code, c.NewProviderExchangeRate)
                : "---",

                OldAppliedProviderCurrencyValue = c.CurrencyExchangeRateRule.IsApplyProviders ?
                ExchangeRateCalculator.GetAppliedCurrencyValueString(c.CurrencyExchangeRateRule.ProviderCurrency.IsBiggerThanLira, c.CurrencyExchangeRateRule.ProviderCurrency.Code, c.OldProviderExchangeRate)
                : "---",


                NewAppliedClientCurrencyValue = c.CurrencyExchangeRateRule.IsApplyClients ?
                ExchangeRateCalculator.GetAppliedCurrencyValueString(c.CurrencyExchangeRateRule.ClientCurrency.IsBiggerThanLira, c.CurrencyExchangeRateRule.ClientCurrency.Code, c.NewClientExchangeRate)
                : "---",

                OldAppliedClientCurrencyValue = c.CurrencyExchangeRateRule.IsApplyClients ?
                ExchangeRateCalculator.GetAppliedCurrencyValueString(c.CurrencyExchangeRateRule.ClientCurrency.IsBiggerThanLira, c.CurrencyExchangeRateRule.ClientCurrency.Code, c.OldClientExchangeRate)
                : "---",


                ClientCurrencyName = c.CurrencyExchangeRateRule.IsApplyClients ? c.CurrencyExchangeRateRule.ClientCurrency.Name : "---",
                ProviderCurrencyName = c.CurrencyExchangeRateRule.IsApplyProviders ? c.CurrencyExchangeRateRule.ProviderCurrency.Name : "---"
            });

        // Success is reported unconditionally; the query itself raises no not-found error.
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = datas
        };
    }
}
