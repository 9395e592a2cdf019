/*
 * Declares an asynchronous check of one currency id against a list of provider ids.
 */
namespace Application.Contracts.Application.Validators.Panel;
public interface IValidateProviderCurencies
{
    Task Validate (List<int> providersIds, int currencyId);
}
