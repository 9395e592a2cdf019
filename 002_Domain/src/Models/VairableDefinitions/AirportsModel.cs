/*
 * Airport entity that belongs to a city through the required CityId and appears as origin or
 * destination in fare-rule and search-output-rule route rows.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.VairableDefinitions
{
    public class AirportsModel : IdentifierModel, IEntity
    {
        public AirportsModel()
        {
            // Each rule kind has separate From and To collections, so one rule row can point at
            // one airport as origin and another as destination; all four start empty.
            FromFlightFareRuleOriginDestinations = new HashSet<FlightFareRuleOriginDestinationsModel>();
            ToFlightFareRuleOriginDestinations = new HashSet<FlightFareRuleOriginDestinationsModel>();
            FromFlightSearchOutputRuleOriginDestinations = new HashSet<FlightSearchOutputRuleOriginDestinationsModel>();
            ToFlightSearchOutputRuleOriginDestinations = new HashSet<FlightSearchOutputRuleOriginDestinationsModel>();
        }

        /// <summary>
        /// Non-nullable, so every airport needs a city.
        /// </summary>
        public int CityId { get; set; }
        public virtual CitiesModel City { get; set; }

        public string Code { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// New airports start active.
        /// </summary>
        public bool IsActive { get; set; } = true;

        public virtual ICollection<FlightFareRuleOriginDestinationsModel> FromFlightFareRuleOriginDestinations { get; set; }
        public virtual ICollection<FlightFareRuleOriginDestinationsModel> ToFlightFareRuleOriginDestinations { get; set; }
        public virtual ICollection<FlightSearchOutputRuleOriginDestinationsModel> FromFlightSearchOutputRuleOriginDestinations { get; set; }
        public virtual ICollection<FlightSearchOutputRuleOriginDestinationsModel> ToFlightSearchOutputRuleOriginDestinations { get; set; }
    }
}
