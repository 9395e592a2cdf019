/*
 * Wraps a single required integer Id.
 */
using System.ComponentModel.DataAnnotations;
using Application.Resources.Panel;
namespace Application.DTOs.Panel.Base
{
    public class IntegerIdentifierDTOModel
    {
        /// <summary>
        /// Id is int?, so Required rejects a missing value; a plain int would default to 0 and
        /// pass.
        /// </summary>
        [Required(ErrorMessageResourceName = "RequiredFieldErrorMessage",
               ErrorMessageResourceType = typeof(SharedResources))]
        public int? Id { get; set; }
    }
}
