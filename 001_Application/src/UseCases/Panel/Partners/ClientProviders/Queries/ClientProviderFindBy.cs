/*
 * ClientId is 0, so the default lookup key is ClientId.
 */
namespace Application.UseCases.Panel.Partners.ClientProviders.Queries;

public enum ClientProviderFindBy
{
    ClientId,
    ProviderId
}
