/*
 * Links a service id to the flight information booked under it.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumServiceDetailsDTOModel
{
    public string ServiceId { set; get; } = null!;
    public PaximumFlightInfoDTOModel FlightInfo { set; get; } = null!;
}
