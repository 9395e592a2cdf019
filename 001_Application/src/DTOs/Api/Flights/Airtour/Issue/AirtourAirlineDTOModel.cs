/*
 * Airline reference that carries only the airline's code.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourAirlineDTOModel
    {
        public string Code { get; set; }
    }
}
