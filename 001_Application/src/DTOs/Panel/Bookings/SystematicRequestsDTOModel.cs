/*
 * Carries contact details and the passenger list for a request, with labels and validation
 * messages from SharedResources. Validation requires a phone number and an email, while the
 * passenger list has no attribute.
 */
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Resources.Panel;
using System.ComponentModel.DataAnnotations;

namespace Application.DTOs.Panel.Bookings
{
    public class SystematicRequestsDTOModel
    {
        public int Id { get; set; }

        /// <summary>
        /// TelNo is labelled MobNo. StringLength(15) sets only a maximum, so a 16-character number
        /// fails while any shorter non-empty one passes.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.MobNo))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        [StringLength(15, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        public string TelNo { get; set; }

        /// <summary>
        /// The pattern must match the whole text: allowed local characters, one @, and a domain of
        /// letters, digits, dots or hyphens ending in a dot and at least two letters. The text is
        /// also limited to 100 characters.
        /// </summary>
        [Display(ResourceType = typeof(SharedResources), Name = nameof(SharedResources.Email))]
        [Required(ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        [RegularExpression(@"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$", ErrorMessageResourceName = nameof(SharedResources.EmailFormatIsInvalid), ErrorMessageResourceType = typeof(SharedResources))]
        [StringLength(100, ErrorMessageResourceName = nameof(SharedResources.MaxLengthErrorMessage), ErrorMessageResourceType = typeof(SharedResources))]
        public string EMail { get; set; }

        public List<TempRequestPassengersInformationDTOModel> Passengers { get; set; }
    }
}
