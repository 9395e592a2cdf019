/*
 * One leg: departure and arrival codes, with the date kept as a string.
 */
namespace Application.DTOs.Api.Flights.Asialuxe.Shared;

public class AsialuxeDirectionsDTOModel
{
    public string departure_code { get; set; }
    public string arrival_code { get; set; }
    public string date { get; set; }
}
