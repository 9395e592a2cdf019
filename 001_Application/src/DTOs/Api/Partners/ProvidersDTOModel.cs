/*
 * A provider's connection settings (username, password, optional API key, URL), its integer type
 * id, active flag, currency, credit amount, the nullable Option1 and Option2 flags and a
 * multi-currency switch.
 */
using Application.DTOs.Api.VairableDefinitions;

namespace Application.DTOs.Api.Partners
{ 
    public class ProvidersDTOModel
    {
        public string Username { get; set; } = null!;
        public string Password { get; set; } = null!;
        public string? APIKey { get; set; }   
        public string URL { get; set; } = null!; 
        public int ProviderTypeId { get; set; }  
        public bool IsActive { get; set; }        
        public int CurrencyId { get; set; }
        public decimal CreditAmount { get; set; }
        public bool? Option1 { get; set; }
        public bool? Option2 { get; set; }
        public bool IsMultiCurrency { get; set; }
        public CurrenciesDTOModel Currency { get; set; } = null!;
    }
}
