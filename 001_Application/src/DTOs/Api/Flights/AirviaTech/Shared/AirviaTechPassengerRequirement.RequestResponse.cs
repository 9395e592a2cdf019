/*
 * States one data requirement for the listed passengerIds and passenger type: whether it is
 * optional, sample data, and the nationalities it covers, or all of them when
 * appliesToAllNationalities is true.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechPassengerRequirementDTOModel
{
    public List<string>? passengerIds { get; set; }

    public string? passengerType { get; set; }

    public string? requirementType { get; set; }

    public bool optional { get; set; }

    public string? sampleData { get; set; }

    public List<string>? applicableNationalities { get; set; }

    public bool appliesToAllNationalities { get; set; }
}
