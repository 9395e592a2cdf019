/*
 * Links a search output rule to an airline, which may be null.
 */
namespace Application.DTOs.Api.VairableDefinitions.FlightSearchOutputRules
{
    public class FlightSearchOutputRuleAirlinesDTOModel
    {
        public AirlinesDTOModel? Airline { get; set; } = null!;
    }
}
