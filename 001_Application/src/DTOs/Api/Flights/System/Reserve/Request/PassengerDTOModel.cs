/*
 * One traveller for a booking: type and gender as free strings, names, birth details, and identity
 * and passport data. Both dates are nullable DateTime values.
 */
namespace Application.DTOs.Api.Flights.System.Reserve.Request;

public class PassengerDTOModel
{
    public string Type { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Gender { get; set; }
    public DateTime? DateOfBirth { get; set; }
    public string PlaceOfBirth { get; set; }
    public string IdentityNumber { get; set; }
    public string PassportNumber { get; set; }
    public string PlaceOfIssue { get; set; }
    public DateTime? PassportExpiryDate { get; set; }
}
