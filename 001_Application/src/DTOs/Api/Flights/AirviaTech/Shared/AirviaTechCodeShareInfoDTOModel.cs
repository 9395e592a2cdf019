/*
 * Code-share details: flight number, operating airline code and a free text description.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechCodeShareInfoDTOModel
{
    public string flightNumber { get; set; }
    public string operatingAirlineCode { get; set; }
    public string text { get; set; }
}
