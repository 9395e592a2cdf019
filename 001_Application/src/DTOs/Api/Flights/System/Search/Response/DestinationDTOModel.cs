/*
 * Pairs a location code with a nullable flag marking it as a city.
 */
namespace Application.DTOs.Api.Flights.System.Search.Response;

public class DestinationDTOModel
{
    public string? Code { get; set; }
    public bool? IsCityCode { get; set; }
}
