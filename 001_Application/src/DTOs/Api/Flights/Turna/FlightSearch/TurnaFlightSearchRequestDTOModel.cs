/*
 * Search request made of a login form, the search form and a response mask.
 */
namespace Application.DTOs.Api.Flights.Turna.FlightSearch;

public class TurnaFlightSearchRequestDTOModel
{
    public TurnaLoginFormDTOModel LoginForm { get; set; }
    public TurnaSearchFormDTOModel SearchForm { get; set; }
    public TurnaResponseMaskDTOModel ResponseMask { get; set; }
}
