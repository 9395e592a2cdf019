/*
 * Projects client–provider link rows into ClientProvidersDTOModel objects. Each result copies the
 * link's flags, plus the nested provider, the client, and the currency of each.
 */
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.VairableDefinitions;
using Domain.Models.Partners;

namespace Application.Utilities.Web
{
    /// <summary>
    /// Holds no state. Build can be applied to any query over ClientProvidersModel, including one
    /// that is already filtered or ordered.
    /// </summary>
    public static class ClientProviderDTOModelQueryBuilder
    {
        /// <summary>
        /// The Select stays inside the IQueryable, so nothing runs until the caller enumerates the
        /// result. The query provider decides from the expression how the Provider, Client and
        /// Currency navigations are loaded.
        /// </summary>
        public static IQueryable<ClientProvidersDTOModel> Build(IQueryable<ClientProvidersModel> model)
        {
            // Every field is mapped explicitly, so a member added to any of these DTOs keeps its
            // default value unless it is assigned here. The provider's APIKey, Username and
            // Password, and the client's APIPasswordHash, are included in the projected result.
            return model.Select(c=> new ClientProvidersDTOModel
            {
                IsActive=c.IsActive,
                ProviderId=c.ProviderId,
                ClientId=c.ClientId,
                IsAllowedToReserve=c.IsAllowedToReserve,

                Provider=new ProvidersDTOModel
                {
                    APIKey = c.Provider.APIKey,
                    IsMultiCurrency = c.Provider.IsMultiCurrency,
                    CreditAmount = c.Provider.CreditAmount,
                    CurrencyId = c.Provider.CurrencyId,
                    IsActive = c.Provider.IsActive,
                    Option1 = c.Provider.Option1,
                    Password = c.Provider.Password,
                    ProviderTypeId = c.Provider.ProviderTypeId,
                    URL = c.Provider.URL,
                    Username = c.Provider.Username,
                    Option2 = c.Provider.Option2,
                    Currency = new CurrenciesDTOModel
                    {
                        Id= c.Provider.Currency.Id,
                        Code=c.Provider.Currency.Code,
                        ExchangeRate=c.Provider.Currency.ExchangeRate,
                    },
                },
                Client=new ClientsDTOModel
                {
                    Id= c.Client.Id,
                    APIUsername=c.Client.APIUsername,
                    Timeout =c.Client.Timeout,
                    IsActive = c.Client.IsActive,
                    CreditLimit=c.Client.CreditLimit,
                    CreditLimitExpirationDate=c.Client.CreditLimitExpirationDate,
                    APIPasswordHash = c.Client.APIPasswordHash,
                    UseAlternativePNR = c.Client.UseAlternativePNR,
                    CreditAmount = c.Client.CreditAmount,
                    CurrencyId = c.Client.CurrencyId,
                    Currency = new CurrenciesDTOModel
                    {
                        Id = c.Client.Currency.Id,
                        Code = c.Client.Currency.Code,
                        ExchangeRate = c.Client.Currency.ExchangeRate,
                    },
                }
        });
        }
    }
}
