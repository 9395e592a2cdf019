/*
 * Traveler reference that carries one RPH string.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourTravelerRefNumberDTOModel
    {
        public string RPH { get; set; }
    }
}
