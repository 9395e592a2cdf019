/*
 * Gives an operator's code, name and display name, all nullable strings.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechOperatorDTOModel
{
    public string? code { get; set; }

    public string? name { get; set; }

    public string? displayName { get; set; }
}
