/*
 * Checks that every given client uses the selected currency. Otherwise it throws a DataAnnotations
 * ValidationException that names the clients that do not match. An empty id list returns at once
 * without querying.
 */
using System.ComponentModel.DataAnnotations;
using Application.Contracts.Application.Validators.Panel;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Domain.Models.Partners;

namespace Application.Validators.Panel;

public class ValidateClientCurencies : IScoped, IValidateClientCurencies
{
    private readonly IRepository<ClientsModel> _repository;
    public ValidateClientCurencies(IRepository<ClientsModel> repository)
    {
        _repository = repository;
    }
    public async Task Validate(List<int> clientsIds, int currencyId)
    {
        if (!clientsIds.Any())
        {
            return;
        }
        // Ids with no matching client are passed over. The currency comparison runs on the fetched
        // list. The message uses the plural label when more than one client mismatches and joins
        // the names with commas.
        var clientsNames = (await _repository.GetWhereAsync(c => clientsIds.Contains(c.Id), c => c.Currency))
                    .Where(c => c.CurrencyId != currencyId);
        if (clientsNames.Any())
        {
            throw new ValidationException($"{(clientsNames.Count() > 1 ? Resources.Panel.SharedResources.Clients : Resources.Panel.SharedResources.Client)} {string.Join(", ", clientsNames.Select(c => c.Name))} {Resources.Panel.SharedResources.DoesNotMatchSelectedCurrency}");
        }
    }
}
