/*
 * Names an operating airline by code, name and display name, the same shape as
 * AirviaTechOperatorDTOModel.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechOperatingAirlineDTOModel
{
    public string? code { get; set; }

    public string? name { get; set; }

    public string? displayName { get; set; }
}
