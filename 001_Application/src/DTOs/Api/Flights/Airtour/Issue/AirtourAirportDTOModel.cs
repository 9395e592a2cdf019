/*
 * Airport reference made of a location code and a terminal.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourAirportDTOModel
    {
        public string LocationCode { get; set; }
        public string Terminal { get; set; }
    }
}
