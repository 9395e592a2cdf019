/*
 * Airline entity that takes its key from IdentifierModel and links optionally to a country and to
 * the fare-rule and search-output-rule join rows that name it.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.VairableDefinitions
{
    public class AirlinesModel : IdentifierModel, IEntity
    {
        public AirlinesModel()
        {
            // Both join collections start as empty sets, so rules can be attached without a null
            // check; IsActive starts true for a new airline.
            FlightFareRuleAirlines = new HashSet<FlightFareRuleAirlinesModel>();
            FlightSearchOutputRuleAirlines = new HashSet<FlightSearchOutputRuleAirlinesModel>();
        }

        public int? CountryId { get; set; }
        public string? CountryName { get; set; }
        public virtual CountriesModel? Country { get; set; }

        public string Code { get; set; }
        public string? IATA { get; set; }
        public string? ICAO { get; set; }
        public string Name { get; set; }
        public string? Callsign { get; set; }
        public string? LogoFilePath { get; set; }
        public bool IsActive { get; set; } = true;

        public virtual ICollection<FlightFareRuleAirlinesModel> FlightFareRuleAirlines { get; set; }
        public virtual ICollection<FlightSearchOutputRuleAirlinesModel> FlightSearchOutputRuleAirlines { get; set; }
    }
}
