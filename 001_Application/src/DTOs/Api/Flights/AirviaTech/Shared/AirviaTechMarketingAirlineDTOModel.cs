/*
 * Marketing airline of a segment: code, name and display name.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechMarketingAirlineDTOModel
{
    public string code { get; set; }
    public string name { get; set; }
    public string displayName { get; set; }
}
