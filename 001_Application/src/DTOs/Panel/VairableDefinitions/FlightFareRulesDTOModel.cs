/*
 * Form and list model for a flight fare rule, where a rule type, a calculation method and type, a
 * currency and a priority go with adult, child and infant values. Clients, providers and airlines
 * arrive as lists of string ids. Routes are given either as single origin and destination text or
 * as an indexed list of origin-destination pairs, with a reverse-route flag. Request and flight
 * date windows are kept as strings, and each id-bearing field has a matching Name string for
 * display.
 */
using System.ComponentModel.DataAnnotations;
using Application.Enums.Panel;
using Application.Resources.Panel;

namespace Application.DTOs.Panel.VairableDefinitions
{
    public class FlightFareRulesDTOModel
    {
        public int Id { get; set; }

        /// <summary>
        /// Required rejects a null, empty or whitespace-only title, and StringLength then caps it
        /// at 50 characters, while a null value alone passes StringLength.
        /// </summary>
        [Display(Name = nameof(SharedResources.Title), ResourceType = typeof(SharedResources))]
        [StringLength(50, ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.StringLengthErrorMessage))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public string Title { get; set; }

        [Display(Name = nameof(SharedResources.Status), ResourceType = typeof(SharedResources))]
        public ActiveStatus IsActive { get; set; }

        [Display(Name = nameof(SharedResources.Status), ResourceType = typeof(SharedResources))]
        public string IsActiveName { get; set; }

        /// <summary>
        /// Ids are held as strings, so choosing 3 and 7 gives the list ["3", "7"] and not numbers.
        /// </summary>
        [Display(Name = nameof(SharedResources.Clients), ResourceType = typeof(SharedResources))]
        public List<string> ClientIds { get; set; }

        [Display(Name = nameof(SharedResources.Providers), ResourceType = typeof(SharedResources))]
        public List<string> ProviderIds { get; set; }

        [Display(Name = nameof(SharedResources.Airlines), ResourceType = typeof(SharedResources))]
        public List<string> AirlineIds { get; set; }

        [Display(Name = nameof(SharedResources.Currency), ResourceType = typeof(SharedResources))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public int CurrencyId { get; set; }

        /// <summary>
        /// Inx is shown on forms under the Priority label, so a rule's priority travels in this
        /// field.
        /// </summary>
        [Display(Name = nameof(SharedResources.Priority), ResourceType = typeof(SharedResources))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public int Inx { get; set; }

        [Display(Name = nameof(SharedResources.CalculationMethod), ResourceType = typeof(SharedResources))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public int FlightFareRuleCalculationMethodId { get; set; }

        /// <summary>
        /// Each Id field holds the edited choice, and the Name field with the same label carries
        /// its display text for lists.
        /// </summary>
        [Display(Name = nameof(SharedResources.CalculationMethod), ResourceType = typeof(SharedResources))]
        public string FlightFareRuleCalculationMethodName { get; set; }

        [Display(Name = nameof(SharedResources.CalculationType), ResourceType = typeof(SharedResources))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public int FlightFareRuleCalculationTypeId { get; set; }

        [Display(Name = nameof(SharedResources.CalculationType), ResourceType = typeof(SharedResources))]
        public string FlightFareRuleCalculationTypeName { get; set; }

        [Display(Name = nameof(SharedResources.FareRuleType), ResourceType = typeof(SharedResources))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public int FlightFareRuleTypeId { get; set; }

        [Display(Name = nameof(SharedResources.FareRuleType), ResourceType = typeof(SharedResources))]
        public string FlightFareRuleTypeName { get; set; }

        /// <summary>
        /// Date bounds are plain strings, and this model applies no format or range check to them.
        /// </summary>
        [Display(Name = nameof(SharedResources.RequestDateFrom), ResourceType = typeof(SharedResources))]
        public string RequestDateFrom { get; set; }

        [Display(Name = nameof(SharedResources.RequestDateTo), ResourceType = typeof(SharedResources))]
        public string RequestDateTo { get; set; }

        [Display(Name = nameof(SharedResources.FlightDateFrom), ResourceType = typeof(SharedResources))]
        public string FlightDateFrom { get; set; }

        [Display(Name = nameof(SharedResources.FlightDateTo), ResourceType = typeof(SharedResources))]
        public string FlightDateTo { get; set; }

        /// <summary>
        /// Required on these decimals never sees null, because a decimal always holds a value, so 0
        /// counts as present.
        /// </summary>
        [Display(Name = nameof(SharedResources.Adult), ResourceType = typeof(SharedResources))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public decimal AdultValue { get; set; }

        [Display(Name = nameof(SharedResources.Child), ResourceType = typeof(SharedResources))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public decimal ChildValue { get; set; }

        [Display(Name = nameof(SharedResources.Infant), ResourceType = typeof(SharedResources))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public decimal InfantValue { get; set; }

        [Display(Name = nameof(SharedResources.Origin), ResourceType = typeof(SharedResources))]
        public string OriginLocation { get; set; }

        [Display(Name = nameof(SharedResources.Destination), ResourceType = typeof(SharedResources))]
        public string DestinationLocation { get; set; }

        /// <summary>
        /// Unlike the bool flags elsewhere, the reverse-route choice uses the ActiveStatus enum.
        /// </summary>
        [Display(Name = nameof(SharedResources.IsReverseRouteIncluded), ResourceType = typeof(SharedResources))]
        public ActiveStatus IsReverseRouteIncluded { get; set; }
        /// <summary>
        /// Each pair carries its own Inx order plus text and id for the origin and the destination,
        /// and the list sits beside the single OriginLocation and DestinationLocation strings.
        /// </summary>
        public List<FlightRuleOriginDestinationsDTOModel> FlightFareRuleOriginDestinations { get; set; }

        public string CurrencyName { get; set; }
        /// <summary>
        /// ModDateTime is virtual, so a derived model can override how it is stored or returned.
        /// </summary>
        public virtual string ModDateTime { get; set; }
    }
}
