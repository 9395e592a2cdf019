/*
 * Carries one chosen airline id from a form, with its label and required-field message looked up
 * by name on the shared resource class.
 */
using System.ComponentModel.DataAnnotations;
using Application.Resources.Panel;
namespace Application.DTOs.Panel.VairableDefinitions
{
    public class AirlineSelectorDTOModel
    {
        [Display(Name = nameof(SharedResources.Airline), ResourceType = typeof(SharedResources))]
        [Required(ErrorMessageResourceType = typeof(SharedResources), ErrorMessageResourceName = nameof(SharedResources.RequiredFieldErrorMessage))]
        public int AirlineId { get; set; }
    }
}
