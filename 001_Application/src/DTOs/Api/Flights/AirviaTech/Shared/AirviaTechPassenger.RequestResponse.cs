/*
 * Carries one passenger for the reservation and ticket requests: title, names, birthdate and
 * gender as strings, person type, identity and citizenship data, a hesCode and passport info.
 * milesNumbers is typed object, so its shape is not fixed by this class.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechPassengerDTOModel
{
    public string? passengerId { get; set; }

    public string? title { get; set; }

    public string? name { get; set; }

    public string? surname { get; set; }

    public string? birthdate { get; set; }

    public string? genderType { get; set; }

    public string? personType { get; set; }

    public object? milesNumbers { get; set; }

    public string? identityNumber { get; set; }

    public string? citizenshipCountry { get; set; }

    public string? hesCode { get; set; }

    public AirviaTechPassportInfoDTOModel? passportInfo { get; set; }
}
