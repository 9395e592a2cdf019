/*
 * Airport of a charter segment, given as a code and a terminal, both strings.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel;

public class SepehrCharterDateRangeAirportDTOModel
{
    public string Code { set; get; } = null!;
    public string Terminal { set; get; } = null!;
}
