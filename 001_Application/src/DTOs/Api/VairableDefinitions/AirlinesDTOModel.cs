/*
 * An airline reference holding only its optional code.
 */
namespace Application.DTOs.Api.VairableDefinitions
{
    public class AirlinesDTOModel
    {
        public string? Code { get; set; }
    }
}
