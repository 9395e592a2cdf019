/*
 * Form and list model for a currency exchange-rate rule, which links a client currency and a
 * provider currency, each with its own decimal value and applied-value text. The rule can point at
 * one provider or client by a nullable id, and flags choose whether it applies to clients, to
 * providers, or to all of a selected currency type. Clients and Providers hold name lists, and the
 * code, bigger-than-lira and mod-time fields carry display data next to the editable values.
 */
using System.ComponentModel.DataAnnotations;
using Application.DTOs.Panel.Partners;
using Application.Enums.Panel;
using Application.Resources.Panel;
using Application.Utilities;

namespace Application.DTOs.Panel.VairableDefinitions
{
    public class CurrencyExchangeRateRulesDTOModel
    {
        public int Id { get; set; }

        /// <summary>
        /// Required rejects a null, empty or whitespace-only title, and StringLength caps it at 50
        /// characters, with both messages taken from SharedResources.
        /// </summary>
        [Display(Name = nameof(SharedResources.Title), ResourceType = typeof(SharedResources))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        [StringLength(50, ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.StringLengthErrorMessage))]
        public string Title { get; set; }

        [Display(Name = nameof(SharedResources.Status), ResourceType = typeof(SharedResources))]
        public ActiveStatus IsActive { get; set; }

        /// <summary>
        /// IsActive and IsActiveName share the Status label: the enum is the edited value and the
        /// string is its display form.
        /// </summary>
        [Display(Name = nameof(SharedResources.Status), ResourceType = typeof(SharedResources))]
        public string IsActiveName { get; set; }
        public List<ClientNameDTOModel> Clients { get; set; }
        public List<ProviderNameDTOModel> Providers { get; set; }
        public string AppliedProviderCurrencyValue { get; set; }
        public string AppliedClientCurrencyValue { get; set; }

        /// <summary>
        /// These ids are nullable, so an unset provider or client stays null instead of becoming 0.
        /// </summary>
        [Display(Name = nameof(SharedResources.Provider), ResourceType = typeof(SharedResources))]
        public int? ProviderId { get; set; }

        [Display(Name = nameof(SharedResources.Client), ResourceType = typeof(SharedResources))]
        public int? ClientId { get; set; }
        public bool IsApplyClients { get; set; }
        public bool IsApplyProviders { get; set; }

        [Display(Name = nameof(SharedResources.ClientCurrency), ResourceType = typeof(SharedResources))]
        public int ClientCurrencyId { get; set; }

        [Display(Name = nameof(SharedResources.ProviderCurrency), ResourceType = typeof(SharedResources))]
        public int ProviderCurrencyId { get; set; }

        /// <summary>
        /// Newtonsoft.Json serializes both currency values through CurrencyDecimalConvertor instead
        /// of its default decimal handling.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal ClientCurrencyValue { get; set; }

        [Newtonsoft.Json.JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal ProviderCurrencyValue { get; set; }

        public bool ProviderCurrencyIsBiggerThanLira { get; set; }
        public bool ClientCurrencyIsBiggerThanLira { get; set; }
        public string ProviderCurrencyCode { get; set; }
        public string ClientCurrencyCode { get; set; }

        [Display(Name = nameof(SharedResources.IsApplyToSelectedCurrencyTypeClients), ResourceType = typeof(SharedResources))]
        public bool IsApplyToSelectedCurrencyTypeClients { get; set; }

        [Display(Name = nameof(SharedResources.IsApplyToSelectedCurrencyTypeProviders), ResourceType = typeof(SharedResources))]
        public bool IsApplyToSelectedCurrencyTypeProviders { get; set; }
        public string ModDateTime { get; set; }
    }
}
