/*
 * Splits a phone number into a nullable numeric country code, an area code and the number.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechPhoneDTOModel
{
    public int? countryCode { get; set; }

    public string? areaCode { get; set; }

    public string? phoneNumber { get; set; }
}
