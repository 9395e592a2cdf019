/*
 * Names a search origin by IATA code and an origin-destination type string.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechOriginDTOModel
{
    public string? originDestinationType { get; set; }

    public string? iataCode { get; set; }
}
