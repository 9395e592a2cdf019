/*
 * Search criteria: one or more directions plus passenger counts, cabin class and currency.
 */
using Application.DTOs.Api.Flights.Travelist.Shared;

namespace Application.DTOs.Api.Flights.Travelist.FlightSearch.Search;

public class TravelistFlightSearchRequestDTOModel
{
    public List<TravelistDirectionDTOModel> directions { get; set; }
    public int adult_qnt { get; set; }
    public int child_qnt { get; set; }
    public int infant_qnt { get; set; }
    /// <summary>
    /// Verbatim identifier, because class is a C# keyword; the member's name is class.
    /// </summary>
    public string @class { get; set; }
    public string currency { get; set; }
}
