/*
 * Gives arrival and departure times at one stop airport; either time may be null.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechStopDetailDTOModel
{
    public DateTime? arrivalDateTime { get; set; }

    public AirviaTechStopAirportDTOModel? stopAirport { get; set; }

    public DateTime? departureDateTime { get; set; }
}
