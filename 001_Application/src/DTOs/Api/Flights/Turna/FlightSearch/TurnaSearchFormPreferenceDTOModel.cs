/*
 * A cabin class string and an OnlyDirects flag.
 */
namespace Application.DTOs.Api.Flights.Turna.FlightSearch;


public class TurnaSearchFormPreferenceDTOModel
{
    public string CabinClass { get; set; }
    public bool OnlyDirects { get; set; }
}
