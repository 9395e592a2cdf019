/*
 * Locates a seat by nullable row number, column code and flight number.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechSeatInformationDTOModel
{
    public int? rowNumber { get; set; }

    public string? columnCode { get; set; }

    public string? flightNumber { get; set; }
}
