/*
 * Pairs an IATA code with its originDestinationType string.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechDestinationDTOModel
{
    public string originDestinationType { get; set; }
    public string iataCode { get; set; }
}
