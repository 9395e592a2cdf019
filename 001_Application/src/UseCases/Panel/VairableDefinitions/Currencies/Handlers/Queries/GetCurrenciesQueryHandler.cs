/*
 * Loads a single currency by the requested Id and maps it to CurrenciesDTOModel. IsBiggerThanLira
 * is returned as is, and the rate comes back as the numeric CurrencyValue from
 * ExchangeRateCalculator, not the display strings the list query builds. A missing Id is handed to
 * MustNotNull with the not-found message before any mapping.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.Currencies.Queries;
using Application.Utilities;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.Currencies.Handlers.Queries;
public class GetCurrenciesQueryHandler(IRepository<CurrenciesModel> currencyRepository) : IRequestHandler<GetCurrenciesQuery, SysResult<CurrenciesDTOModel>>
{
    private readonly IRepository<CurrenciesModel> _currencyRepository = currencyRepository;

    public async Task<SysResult<CurrenciesDTOModel>> Handle(GetCurrenciesQuery request, CancellationToken cancellationToken)
    {
        // Returns null when no currency has this Id, which answers "not found".
        var record = await _currencyRepository.SingleOrDefaultAsync(c => c.Id == request.Id);
        // This check must stay before the mapping below, which dereferences record without any
        // further null checks.
        record.MustNotNull(SharedResources.DataWasNotFound);

        var dataModel = new CurrenciesDTOModel
        {
            Id = record.Id,
            Code = record.Code,
            Symbol = record.Symbol,
            Name = record.Name,
            IsBiggerThanLira = record.IsBiggerThanLira,
            CurrencyValue = ExchangeRateCalculator.GetAppliedCurrencyValue(record.IsBiggerThanLira, record.ExchangeRate)
        };

        return new SysResult<CurrenciesDTOModel>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = dataModel
        };
    }
}
