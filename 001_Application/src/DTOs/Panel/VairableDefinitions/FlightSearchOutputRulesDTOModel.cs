/*
 * Form and list model for a flight search output rule. It holds the clients, providers, airlines,
 * flight type and routes the rule covers, and an inclusion type shown under the Action Type label.
 * Routes come either as single origin and destination strings or as an ordered list of
 * origin-destination pairs, with a reverse-route flag. Each chosen enum or id has a matching Name
 * string for display, and ModDateTime carries the last change as text.
 */
using System.ComponentModel.DataAnnotations;
using Application.Enums.Panel;
using Application.Resources.Panel;

namespace Application.DTOs.Panel.VairableDefinitions
{
    public class FlightSearchOutputRulesDTOModel
    {
        public int Id { get; set; }

        /// <summary>
        /// The title must be present and not blank, and it may be at most 50 characters long.
        /// </summary>
        [Display(Name = nameof(SharedResources.Title), ResourceType = typeof(SharedResources))]
        [StringLength(50, ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.StringLengthErrorMessage))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public string Title { get; set; }

        [Display(Name = nameof(SharedResources.IsReverseRouteIncluded), ResourceType = typeof(SharedResources))]
        public string IsReverseRouteIncludedName { get; set; }

        /// <summary>
        /// The reverse-route choice is an ActiveStatus enum, with IsReverseRouteIncludedName as its
        /// display text, and as a value type it is never null, so Required cannot reject it.
        /// </summary>
        [Display(Name = nameof(SharedResources.IsReverseRouteIncluded), ResourceType = typeof(SharedResources))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public ActiveStatus IsReverseRouteIncluded { get; set; }

        [Display(Name = nameof(SharedResources.Status), ResourceType = typeof(SharedResources))]
        public ActiveStatus IsActive { get; set; }

        [Display(Name = nameof(SharedResources.Status), ResourceType = typeof(SharedResources))]
        public string IsActiveName { get; set; }

        /// <summary>
        /// Client, provider and airline ids are strings, so picking 3 and 7 gives ["3", "7"].
        /// </summary>
        [Display(Name = nameof(SharedResources.Clients), ResourceType = typeof(SharedResources))]
        public List<string> ClientIds { get; set; }

        [Display(Name = nameof(SharedResources.Providers), ResourceType = typeof(SharedResources))]
        public List<string> ProviderIds { get; set; }

        [Display(Name = nameof(SharedResources.Airlines), ResourceType = typeof(SharedResources))]
        public List<string> AirlineIds { get; set; }

        [Display(Name = nameof(SharedResources.Origin), ResourceType = typeof(SharedResources))]
        public string OriginLocation { get; set; }

        [Display(Name = nameof(SharedResources.Destination), ResourceType = typeof(SharedResources))]
        public string DestinationLocation { get; set; }

        [Display(Name = nameof(SharedResources.FlightType), ResourceType = typeof(SharedResources))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public int FlightTypeId { get; set; }

        [Display(Name = nameof(SharedResources.FlightType), ResourceType = typeof(SharedResources))]
        public string FlightTypeName { get; set; }
        /// <summary>
        /// Ordered route pairs share the FlightRuleOriginDestinationsDTOModel type with fare rules,
        /// and each pair is ordered by its own Inx.
        /// </summary>
        public List<FlightRuleOriginDestinationsDTOModel> FlightSearchOutputRuleOriginDestinations { get; set; }

        /// <summary>
        /// The inclusion type id is shown under the Action Type label, with
        /// FlightRuleInclusionTypeName as its text.
        /// </summary>
        [Display(Name = nameof(SharedResources.ActionType), ResourceType = typeof(SharedResources))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public int FlightRuleInclusionTypeId { get; set; }

        [Display(Name = nameof(SharedResources.ActionType), ResourceType = typeof(SharedResources))]
        public string FlightRuleInclusionTypeName { get; set; }
        public string ModDateTime { get; set; }
    }
}
