/*
 * Gives a passenger type and how many travelers of it to search for.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechSearchPassengerDTOModel
{
    public string? passengerType { get; set; }

    public int passengerCount { get; set; }
}
