/*
 * Describes one baggage allowance as an integer value in unitType, plus text.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechBaggageInformationDTOModel
{
    public string unitType { get; set; }
    public int value { get; set; }
    public string description { get; set; }
}
