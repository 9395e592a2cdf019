/*
 * Contact person's name, surname, language preference and email, with the phone held in a separate
 * nested object.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechContactDTOModel
{
    public string name { get; set; }
    public string surname { get; set; }
    public string languagePreference { get; set; }
    public AirviaTechPhoneDTOModel phone { get; set; }
    public string email { get; set; }
}
