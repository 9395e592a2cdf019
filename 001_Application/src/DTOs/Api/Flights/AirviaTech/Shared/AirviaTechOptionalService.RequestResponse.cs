/*
 * Describes an optional service by name, service type and chargeable type, with a list of
 * explanation texts.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechOptionalServiceDTOModel
{
    public string? name { get; set; }

    public string? serviceType { get; set; }

    public string? chargeableType { get; set; }

    public List<string>? explanationTexts { get; set; }
}
