/*
 * One leg of a search: departure_code, arrival_code and date, all held as strings.
 */
namespace Application.DTOs.Api.Flights.Travelist.Shared;

public class TravelistDirectionDTOModel
{
    public string departure_code { get; set; }
    public string arrival_code { get; set; }
    public string date { get; set; }
}
