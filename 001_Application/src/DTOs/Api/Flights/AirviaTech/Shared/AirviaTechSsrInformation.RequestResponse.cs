/*
 * Holds an SSR code with its RFIC code and sub-code strings.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechSsrInformationDTOModel
{
    public string? ssrCode { get; set; }

    public string? rficCode { get; set; }

    public string? rficSubCode { get; set; }
}
