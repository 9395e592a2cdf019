/*
 * Builds the currency list for the panel from every currency except the one with Id 2, ordered by
 * Id. Each is projected into CurrenciesDTOModel, with dates rendered in the current user's
 * calendar and time zone and the rate shown as a display string from ExchangeRateCalculator. The
 * LINQ chain is not enumerated in this method, so the query runs only when whoever reads
 * SysResult.Value enumerates it. IsSuccess is true even when no rows match.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.Currencies.Queries;
using Application.Utilities;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.Currencies.Handlers.Queries;

internal class GetCurrenciesListQueryHandler(IRepository<CurrenciesModel> currencyRepository, ICurrentUserContext currentUserContext) : IRequestHandler<GetCurrenciesListQuery, SysResult>
{
    private readonly IRepository<CurrenciesModel> _currencyRepository = currencyRepository;
    private readonly ICurrentUserContext _currentUserContext = currentUserContext;

    public async Task<SysResult> Handle(GetCurrenciesListQuery request, CancellationToken cancellationToken)
    {
        // ModDateTime!.Value assumes every listed currency has a modification time.
        // RateModDateTime and ModDateTime are both filled from that one value with the same long
        // format.
        var models = _currencyRepository.Where(c => c.Id != 2)
                                        .OrderBy(c => c.Id)
                                        .Select(c => new CurrenciesDTOModel
                                        {
                                            Id = c.Id,
                                            Code = c.Code,
                                            Symbol = c.Symbol,
                                            Name = c.Name,
                                            RateModDateTime = c.ModDateTime!.Value.ToLocalDateTimeLongFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone()),
                                            ModDateTime = c.ModDateTime!.Value.ToLocalDateTimeLongFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone()),
                                            AppliedCurrencyValue =  ExchangeRateCalculator.GetAppliedCurrencyValueString(c.IsBiggerThanLira, c.Code, c.ExchangeRate)
                                        }); ;

       return new SysResult
       {
           IsSuccess = true,
           Message = SharedResources.InformationFetchedSuccessfully,
           Value = models
       };
    }
}
