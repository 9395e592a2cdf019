/*
 * Holds a single int FlightLegMask, sent with the search request.
 */
namespace Application.DTOs.Api.Flights.Turna.FlightSearch;

public class TurnaResponseMaskDTOModel
{
    public int FlightLegMask { get; set; }
}
