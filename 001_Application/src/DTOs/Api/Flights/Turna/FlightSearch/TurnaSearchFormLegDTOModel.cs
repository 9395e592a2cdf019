/*
 * One requested leg; each end can be flagged as a city, and DepartureDay is a plain string.
 */
namespace Application.DTOs.Api.Flights.Turna.FlightSearch;


public class TurnaSearchFormLegDTOModel
{
    public string Origin { get; set; }
    public bool OriginIsCity { get; set; }
    public string Destination { get; set; }
    public bool DestinationIsCity { get; set; }
    public string DepartureDay { get; set; }
}
