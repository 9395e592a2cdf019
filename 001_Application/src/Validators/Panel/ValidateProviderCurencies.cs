/*
 * Checks that every given provider uses the selected currency. Otherwise it throws a
 * DataAnnotations ValidationException that names the providers that do not match. An empty id list
 * returns at once without querying.
 */
using System.ComponentModel.DataAnnotations;
using Application.Contracts.Application.Validators.Panel;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Domain.Models.Partners;

namespace Application.Validators.Panel;

public class ValidateProviderCurencies : IScoped, IValidateProviderCurencies
{
    private readonly IRepository<ProvidersModel> _repository;
    public ValidateProviderCurencies(IRepository<ProvidersModel> repository)
    {
        _repository = repository;
    }
    public async Task Validate(List<int> providersIds, int currencyId)
    {
        if (!providersIds.Any())
        {
            return;
        }
        // Ids with no matching provider are passed over. The currency comparison runs on the
        // fetched list. The message switches to the plural label when more than one provider
        // mismatches and lists the names separated by commas.
        var providersNames = (await _repository.GetWhereAsync(c => providersIds.Contains(c.Id), c => c.Currency))
                    .Where(c => c.CurrencyId != currencyId);
        if (providersNames.Any())
        {
            throw new ValidationException($"{(providersNames.Count() > 1 ? Resources.Panel.SharedResources.Providers : Resources.Panel.SharedResources.Provider)} {string.Join(", ", providersNames.Select(c => c.Name))} {Resources.Panel.SharedResources.DoesNotMatchSelectedCurrency}");

        }
    }
}
