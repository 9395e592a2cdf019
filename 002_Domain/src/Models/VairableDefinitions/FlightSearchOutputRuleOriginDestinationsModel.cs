/*
 * One origin-destination entry of a flight search output rule, with Inx. Each end may be an
 * airport, a country or a city.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.VairableDefinitions;

public class FlightSearchOutputRuleOriginDestinationsModel : IdentifierModel, IEntity
{
    public int Inx { get; set; }

    public int FlightSearchOutputRuleId { get; set; }
    public virtual FlightSearchOutputRulesModel FlightSearchOutputRule { get; set; }

    /// <summary>
    /// All six place keys are nullable, so an entry may set only some levels and leave the rest
    /// unset. This is the same shape as the fare rule's route entries.
    /// </summary>
    public int? OriginAirportId { get; set; }
    public virtual AirportsModel OriginAirport { get; set; }

    public int? OriginCountryId { get; set; }
    public virtual CountriesModel OriginCountry { get; set; }

    public int? OriginCityId { get; set; }
    public virtual CitiesModel OriginCity { get; set; }

    public int? DestinationAirportId { get; set; }
    public virtual AirportsModel DestinationAirport { get; set; }

    public int? DestinationCountryId { get; set; }
    public virtual CountriesModel DestinationCountry { get; set; }

    public int? DestinationCityId { get; set; }
    public virtual CitiesModel DestinationCity { get; set; }
}
