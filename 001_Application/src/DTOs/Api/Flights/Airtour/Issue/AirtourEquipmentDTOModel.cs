/*
 * Aircraft equipment carrying only its type string.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourEquipmentDTOModel
    {
        public string AirEquipType { get; set; }
    }
}
