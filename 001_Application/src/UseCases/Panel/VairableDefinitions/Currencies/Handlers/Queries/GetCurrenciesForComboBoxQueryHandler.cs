/*
 * Answers the currency combo-box request by reading currencies from SelectAllAsQuerable, ordered
 * by Id, and projecting each into a ComboBoxItems entry whose fields are all strings. The
 * projection is built as a query first and only run by ExecuteQuery, so the repository decides how
 * it executes. The rows come back wrapped in a SysResult with IsSuccess true, with no separate
 * case for an empty result.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.Currencies.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.Currencies.Handlers.Queries;

internal class GetCurrenciesForComboBoxQueryHandler(IRepository<CurrenciesModel> currenciesRepository) : IRequestHandler<GetCurrenciesForComboBoxQuery, SysResult<List<ComboBoxItems>>>
{
    private readonly IRepository<CurrenciesModel> _currenciesRepository = currenciesRepository;

    public async Task<SysResult<List<ComboBoxItems>>> Handle(GetCurrenciesForComboBoxQuery request, CancellationToken cancellationToken)
    {
        // Data carries IsBiggerThanLira as "1" or "0". For example, a row with Id 3 and
        // IsBiggerThanLira true yields Value "3", Text set to its Code, and Data "1".
        var query = _currenciesRepository.SelectAllAsQuerable()
                                                               .OrderBy(c => c.Id)
                                                               .Select(c => new ComboBoxItems
                                                               {
                                                                   Value = c.Id.ToString(),
                                                                   Text = c.Code,
                                                                   Data = (c.IsBiggerThanLira ? 1 : 0).ToString()
                                                               });

        var records = await _currenciesRepository.ExecuteQuery(query);
        return new SysResult<List<ComboBoxItems>>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = records
        };
    }
}
