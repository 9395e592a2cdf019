/*
 * Wraps the list of active routes returned in a charter route response.
 */
namespace Application.DTOs.Api.Flights.Charter.ActiveRoutes.Response
{
    public class CharterFlightActiveRoutesResponseResultDTOModel
    {
        public List<CharterFlightActiveRoutesDTOModel>? ActiveRoutes { get; set; }
    }
}
