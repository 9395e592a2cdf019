/*
 * Holds passport serial, number, expiry date and issuing country, all as nullable strings.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechPassportInfoDTOModel
{
    public string? serial { get; set; }

    public string? number { get; set; }

    public string? expireDate { get; set; }

    public string? issueCountry { get; set; }
}
