using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.VairableDefinitions;

/// <summary>
/// One origin-destination entry of a flight search rule, with Inx. Unlike the fare and output rule
/// entries, an end can be only a country or a city, never an airport.
/// </summary>
public class FlightSearchRuleOriginDestinationsModel : IdentifierModel, IEntity
{
    public int Inx { get; set; }

    public int FlightSearchRuleId { get; set; }
    public virtual FlightSearchRulesModel FlightSearchRule { get; set; }

    public int? OriginCountryId { get; set; }
    public virtual CountriesModel OriginCountry { get; set; }

    public int? OriginCityId { get; set; }
    public virtual CitiesModel OriginCity { get; set; }

    public int? DestinationCountryId { get; set; }
    public virtual CountriesModel DestinationCountry { get; set; }

    public int? DestinationCityId { get; set; }
    public virtual CitiesModel DestinationCity { get; set; }

    /// <summary>
    /// This is a non-nullable int, so it is 0 unless set.
    /// </summary>
    public int PriorityLevel { get; set; }
}
