/*
 * City entity under a required country that groups its airports and is the target of origin and
 * destination rows from fare rules, search rules and search-output rules.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.VairableDefinitions
{
    public class CitiesModel : IdentifierModel, IEntity
    {
        public CitiesModel()
        {
            // All seven collections start as empty sets, so navigation code can add or enumerate
            // without null checks; search-rule rows appear here and on countries but not on
            // airports.
            Airports = new HashSet<AirportsModel>();
            FromFlightFareRuleOriginDestinations = new HashSet<FlightFareRuleOriginDestinationsModel>();
            ToFlightFareRuleOriginDestinations = new HashSet<FlightFareRuleOriginDestinationsModel>();
            FromFlightSearchRuleOriginDestinations = new HashSet<FlightSearchRuleOriginDestinationsModel>();
            ToFlightSearchRuleOriginDestinations = new HashSet<FlightSearchRuleOriginDestinationsModel>();
            FromFlightSearchOutputRuleOriginDestinations = new HashSet<FlightSearchOutputRuleOriginDestinationsModel>();
            ToFlightSearchOutputRuleOriginDestinations = new HashSet<FlightSearchOutputRuleOriginDestinationsModel>();
        }

        /// <summary>
        /// Required foreign key to the owning country, paired with the Country navigation below.
        /// </summary>
        public int CountryId { get; set; }
        public virtual CountriesModel Country { get; set; }

        public string Name { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Unlike the rule collections, Airports is not virtual, so a subclass cannot override it.
        /// </summary>
        public ICollection<AirportsModel> Airports { get; set; }

        public virtual ICollection<FlightFareRuleOriginDestinationsModel> FromFlightFareRuleOriginDestinations { get; set; }
        public virtual ICollection<FlightFareRuleOriginDestinationsModel> ToFlightFareRuleOriginDestinations { get; set; }
        public virtual ICollection<FlightSearchRuleOriginDestinationsModel> FromFlightSearchRuleOriginDestinations { get; set; }
        public virtual ICollection<FlightSearchRuleOriginDestinationsModel> ToFlightSearchRuleOriginDestinations { get; set; }
        public virtual ICollection<FlightSearchOutputRuleOriginDestinationsModel> FromFlightSearchOutputRuleOriginDestinations { get; set; }
        public virtual ICollection<FlightSearchOutputRuleOriginDestinationsModel> ToFlightSearchOutputRuleOriginDestinations { get; set; }
    }
}
