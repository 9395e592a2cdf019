/*
 * Handles the MediatR list query for currency exchange rate rules. It builds one queryable with
 * client and provider currencies loaded, narrows it by each filter field that is set, runs it once
 * through the repository, then maps each record in memory to a DTO. The DTO carries formatted rate
 * strings, status labels and a modification time localized to the current user's calendar and time
 * zone.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Queries;
using Application.Utilities;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.CurrencyExchangeRateRules.Handlers.Queries;

internal class GetCurrencyExchangeRateRulesListQueryHandler : IRequestHandler<GetCurrencyExchangeRateRulesListQuery, SysResult>
{
    private readonly IRepository<CurrencyExchangeRateRulesModel> _repository;
    private readonly ICurrentUserContext _currentUserContext;

    public GetCurrencyExchangeRateRulesListQueryHandler(
        IRepository<CurrencyExchangeRateRulesModel> repository,
        ICurrentUserContext currentUserContext)
    {
        _repository = repository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult> Handle(GetCurrencyExchangeRateRulesListQuery request, CancellationToken cancellationToken)
    {
        var queryable = _repository.SelectAllAsQuerable(c => c.ClientCurrency, c => c.ProviderCurrency);

        // A value of -1 means no filter. Rules with no provider links are kept for any provider,
        // alongside rules linked to the requested one.
        if (request.Filter.ProviderId != -1)
        {
            queryable = queryable.Where(c => !c.CurrencyExchangeRateRuleProviders.Any() || c.CurrencyExchangeRateRuleProviders.Any(d => d.ProviderId == request.Filter.ProviderId));
        }

        if (request.Filter.ClientId != -1)
        {
            // Same rule as the provider filter: unlinked rules match every client.
            queryable = queryable.Where(c => !c.CurrencyExchangeRateRuleClients.Any() || c.CurrencyExchangeRateRuleClients.Any(d => d.ClientId == request.Filter.ClientId));
        }

        if (request.Filter.Status != -1)
        {
            // Convert.ToBoolean maps 0 to inactive and any other value to active, so Status 0
            // returns inactive rules and 1 returns active ones.
            queryable = queryable.Where(c => c.IsActive == Convert.ToBoolean(request.Filter.Status));
        }

        if (!string.IsNullOrWhiteSpace(request.Filter.Title))
        {
            queryable = queryable.Where(c => c.Title.Contains(request.Filter.Title));
        }

        // The Where calls above only compose the query, and it runs here.
        var records = await _repository.ExecuteQuery(queryable);

        // Rules that don't apply to clients or providers show "---" in place of a rate.
        // ModDateTime must be set, because .Value throws on null.
        var data = records.Select(c => new CurrencyExchangeRateRulesDTOModel()
        {
            Id = c.Id,
            Title = c.Title,
            IsActive = c.IsActive.ToActiveStatus(),
            AppliedClientCurrencyValue = !c.IsApplyClients ? "---" : ExchangeRateCalculator.GetAppliedCurrencyValueString(c.ClientCurrency.IsBiggerThanLira, c.ClientCurrency.Code, c.ClientExchangeRate),
            AppliedProviderCurrencyValue = !c.IsApplyProviders ? "---" : ExchangeRateCalculator.GetAppliedCurrencyValueString(c.ProviderCurrency.IsBiggerThanLira, c.ProviderCurrency.Code, c.ProviderExchangeRate),
            IsActiveName = c.IsActive ? SharedResources.Active : SharedResources.Deactive,
            ModDateTime = c.ModDateTime.Value.ToLocalDateTimeLongFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone()),
        }).ToList();

        return new SysResult()
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = data
        };
    }
}
