/*
 * Collects the inputs needed to start a temporary request: client, provider, provider currency,
 * passenger counts by age group, trip type and stop counts, all labelled and validated through
 * SharedResources. Only ClientId and ProviderId are nullable, so only they can fail Required when
 * left out.
 */
using Application.Resources.Panel;
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Panel.Bookings.TempRequests
{
    public class AddTempRequestsDTOModel
    {
        /// <summary>
        /// This field is nullable, so a missing value is null and Required rejects it. A value of 0
        /// is still accepted.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.Client))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        public int? ClientId { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.Provider))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        public int? ProviderId { get; set; }

        /// <summary>
        /// ProviderCurrencyId has no Required attribute and defaults to 0.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.ProviderCurrency))]
        public int ProviderCurrencyId { get; set; }

        /// <summary>
        /// Required cannot reject an int, which is never null, so an AdultCount of 0 passes. No
        /// Range attribute limits the count either. ChildCount and InfantCount behave the same way.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.AdultCount))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        public int AdultCount { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.ChildCount))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        public int ChildCount { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.InfantCount))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        public int InfantCount { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.TripType))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        public int TripTypeId { get; set; }

        /// <summary>
        /// As with the counts above, Required never fails on this int. InboundStopCount below
        /// carries no Required attribute at all.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.OutboundStopCount))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        public int OutboundStopCount { get; set; }

        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.InboundStopCount))]
        public int InboundStopCount { get; set; }
    }
}
