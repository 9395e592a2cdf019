/*
 * A client account: API username and password hash, timeout, alternative PNR flag, currency,
 * credit amount and limit with an optional expiry date, and its provider links.
 */
using Application.DTOs.Api.VairableDefinitions;

namespace Application.DTOs.Api.Partners
{
    public class ClientsDTOModel
    {
        public int Id { get; set; }
        public double Timeout { get; set; }
        public bool IsActive { get; set; }
        public string APIUsername { get; set; } = null!;
        public string APIPasswordHash { get; set; } = null!;        
        public bool UseAlternativePNR { get; set; }  
        public int CurrencyId { get; set; }        
        public decimal CreditAmount { get; set; }
        public decimal CreditLimit { get; set; }
        public DateTime? CreditLimitExpirationDate { get; set; }
        public CurrenciesDTOModel Currency { get; set; } = null!;
        /// <summary>
        /// Each ClientProvidersDTOModel holds a Client of this type again, so the graph can be
        /// cyclic when both sides are filled.
        /// </summary>
        public List<ClientProvidersDTOModel> ClientProviders { get; set; } = null!;
    }
}
