/*
 * A contact phone split into country code, area code and number, each a required string.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumContactPhoneDTOModel
{
    public string CountryCode { set; get; } = null!;
    public string AreaCode { set; get; } = null!;
    public string PhoneNumber { set; get; } = null!;
}
