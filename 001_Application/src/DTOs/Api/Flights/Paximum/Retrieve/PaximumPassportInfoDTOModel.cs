/*
 * Passport details of a traveller. The issue and expiry dates are non-nullable, so an unset date
 * reads as DateTime.MinValue.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumPassportInfoDTOModel
{
    public string Serial { set; get; } = null!;
    public string Number { set; get; } = null!;
    public DateTime IssueDate { set; get; }
    public DateTime ExpireDate { set; get; }
    public string CitizenshipCountryCode { set; get; } = null!;
}
