/*
 * Request option with one flag: whether products are included in the response.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaResponseMaskDTOModel
    {
        public bool IncludeProducts { get; set; }
    }
}
