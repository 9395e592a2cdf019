/*
 * Links a fare rule to an airline, which may be null.
 */
namespace Application.DTOs.Api.VairableDefinitions.FlightFareRules
{
    public class FlightFareRuleAirlinesDTOModel
    {
        public AirlinesDTOModel? Airline { get; set; } = null!;
    }
}
