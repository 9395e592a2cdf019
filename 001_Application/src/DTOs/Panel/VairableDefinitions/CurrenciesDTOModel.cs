/*
 * Describes one currency for the panel: its code, symbol, name and decimal rate, plus a flag and
 * preformatted text for the dates and the applied rate.
 */
using System.ComponentModel.DataAnnotations;
using Application.Resources.Panel;
using Application.Utilities;

namespace Application.DTOs.Panel.VairableDefinitions
{
    public class CurrenciesDTOModel
    {
        public int Id { get; set; }
        [Display(Name = nameof(SharedResources.Code), ResourceType = typeof(SharedResources))]
        public string Code { get; set; }

        [Display(Name = nameof(SharedResources.Symbol), ResourceType = typeof(SharedResources))]
        public string Symbol { get; set; }

        [Display(Name = nameof(SharedResources.Name), ResourceType = typeof(SharedResources))]
        public string Name { get; set; }

        /// <summary>
        /// Newtonsoft.Json reads and writes this decimal through CurrencyDecimalConvertor instead
        /// of its default number handling, and System.Text.Json ignores this attribute.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal CurrencyValue { get; set; }

        public bool IsBiggerThanLira { get; set; }
        public virtual string RateModDateTime { get; set; }

        public virtual string ModDateTime { get; set; }
        public string AppliedCurrencyValue { get; set; }
    }
}
