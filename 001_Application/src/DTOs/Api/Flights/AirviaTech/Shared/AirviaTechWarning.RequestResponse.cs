/*
 * Carries one warning's type and text with the operator and provider it concerns; @operator
 * escapes the C# keyword, so the member's name is operator.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechWarningDTOModel
{
    public string? warningType { get; set; }

    public string? text { get; set; }

    public AirviaTechOperatorDTOModel? @operator { get; set; }

    public AirviaTechProviderDTOModel? provider { get; set; }
}
