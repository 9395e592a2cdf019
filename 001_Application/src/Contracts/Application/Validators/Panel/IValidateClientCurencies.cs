/*
 * Declares an asynchronous check of one currency id against a list of client ids.
 */
namespace Application.Contracts.Application.Validators.Panel;

public interface IValidateClientCurencies
{
    Task Validate(List<int> ClientsIds, int currencyId);
}
