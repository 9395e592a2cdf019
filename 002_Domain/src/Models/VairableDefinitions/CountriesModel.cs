/*
 * Country entity at the top of the place hierarchy: it holds cities and airlines and, like cities,
 * is the target of origin and destination rows from fare, search and search-output rules.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.VairableDefinitions
{
    public class CountriesModel : IdentifierModel, IEntity
    {
        public CountriesModel()
        {
            // Every collection starts empty so callers can add cities, airlines or rule rows
            // straight away; the six rule collections come in From and To pairs per rule kind.
            Cities = new HashSet<CitiesModel>();
            Airlines = new HashSet<AirlinesModel>();
            FromFlightFareRuleOriginDestinations = new HashSet<FlightFareRuleOriginDestinationsModel>();
            ToFlightFareRuleOriginDestinations = new HashSet<FlightFareRuleOriginDestinationsModel>();
            FromFlightSearchRuleOriginDestinations = new HashSet<FlightSearchRuleOriginDestinationsModel>();
            ToFlightSearchRuleOriginDestinations = new HashSet<FlightSearchRuleOriginDestinationsModel>();
            FromFlightSearchOutputRuleOriginDestinations = new HashSet<FlightSearchOutputRuleOriginDestinationsModel>();
            ToFlightSearchOutputRuleOriginDestinations = new HashSet<FlightSearchOutputRuleOriginDestinationsModel>();
        }

        public string Code { get; set; }
        /// <summary>
        /// Code is required while Code3 may be null.
        /// </summary>
        public string? Code3 { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Cities and Airlines are not virtual, unlike the rule collections; airlines link back
        /// through an optional CountryId, so an airline need not belong to any country.
        /// </summary>
        public ICollection<CitiesModel> Cities { get; set; }
        public ICollection<AirlinesModel> Airlines { get; set; }

        public virtual ICollection<FlightFareRuleOriginDestinationsModel> FromFlightFareRuleOriginDestinations { get; set; }
        public virtual ICollection<FlightFareRuleOriginDestinationsModel> ToFlightFareRuleOriginDestinations { get; set; }
        public virtual ICollection<FlightSearchRuleOriginDestinationsModel> FromFlightSearchRuleOriginDestinations { get; set; }
        public virtual ICollection<FlightSearchRuleOriginDestinationsModel> ToFlightSearchRuleOriginDestinations { get; set; }
        public virtual ICollection<FlightSearchOutputRuleOriginDestinationsModel> FromFlightSearchOutputRuleOriginDestinations { get; set; }
        public virtual ICollection<FlightSearchOutputRuleOriginDestinationsModel> ToFlightSearchOutputRuleOriginDestinations { get; set; }
    }
}
