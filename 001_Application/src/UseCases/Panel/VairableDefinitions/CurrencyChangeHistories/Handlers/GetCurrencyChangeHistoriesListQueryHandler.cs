/*
 * Lists the rate-change history of one currency, newest entry first by Id, skipping entries whose
 * old and new rates are equal. Each entry carries the modifying user's name, a local date string
 * in the current user's calendar and time zone, and both rates formatted through
 * ExchangeRateCalculator. As with the currency list, the chain is returned unenumerated in
 * SysResult.Value.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.CurrencyChangeHistories.Queries;
using Application.Utilities;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.CurrencyChangeHistories.Handlers;

internal class GetCurrencyChangeHistoriesListQueryHandler(IRepository<CurrencyChangeHistoriesModel> repository, ICurrentUserContext currentUserContext) : IRequestHandler<GetCurrencyChangeHistoriesListQuery, SysResult>
{
    private readonly IRepository<CurrencyChangeHistoriesModel> _repository = repository;
    private readonly ICurrentUserContext _currentUserContext = currentUserContext;

    public async Task<SysResult> Handle(GetCurrencyChangeHistoriesListQuery request, CancellationToken cancellationToken)
    {
        // Both the old and new values are formatted with the currency's present IsBiggerThanLira
        // and Code, read through the Currency navigation. An entry with OldExchangeRate 5 and
        // NewExchangeRate 5 is dropped by the filter, while one going from 5 to 6 is kept.
        var models = _repository.Where(c => c.CurrencyId == request.CurrencyId && c.NewExchangeRate != c.OldExchangeRate)
                                .OrderByDescending(c => c.Id)
                                .Select(c => new CurrencyChangeHistoriesDTOModel
                                {
                                    Id = c.Id,
                                    ModUserFullName = c.ModUser.Name,
                                    ModDateTime = c.ModDateTime.ToLocalDateTimeFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone(), false, "/"),
                                    NewAppliedCurrencyValue = ExchangeRateCalculator.GetAppliedCurrencyValueString(c.Currency.IsBiggerThanLira, c.Currency.Code, c.NewExchangeRate),
                                    OldAppliedCurrencyValue = ExchangeRateCalculator.GetAppliedCurrencyValueString(c.Currency.IsBiggerThanLira, c.Currency.Code, c.OldExchangeRate),
                                    CurrencyName = c.Currency.Name
                                });

        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = models
        };
    }
}
