/*
 * Carbon emission amount as a double value in the stated unit.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechCarbonEmissionDTOModel
{
    public string unit { get; set; }
    public double value { get; set; }
}
