/*
 * Carries one chosen airport id from a form, with its label and required-field message looked up
 * by name on the shared resource class.
 */
using System.ComponentModel.DataAnnotations;
using Application.Resources.Panel;

namespace Application.DTOs.Panel.VairableDefinitions
{
    public class AirportSelectorDTOModel
    {
        [Display(Name = nameof(SharedResources.Airport), ResourceType = typeof(SharedResources))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public int AirportId { get; set; }
    }
}
