/*
 * Maps a passengerId to the passenger type requested and the type it was priced as.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechPassengerRefDTOModel
{
    public string? passengerId { get; set; }

    public string? requestedPassengerType { get; set; }

    public string? pricedPassengerType { get; set; }
}
