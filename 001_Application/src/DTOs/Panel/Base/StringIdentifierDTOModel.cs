/*
 * Wraps a single required string Id.
 */
using Application.Resources.Panel;
using System.ComponentModel.DataAnnotations;
namespace Application.DTOs.Panel.Base
{
    public class StringIdentifierDTOModel
    {
        /// <summary>
        /// By default Required rejects null, empty and whitespace-only strings, and the message is
        /// read from the shared resources.
        /// </summary>
        [Required(ErrorMessageResourceName = "RequiredFieldErrorMessage",
               ErrorMessageResourceType = typeof(SharedResources))]
        public string Id { get; set; } = null!;
    }
}
