/*
 * Holds a named rule with a date string, a description and an int Percent.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardPolicyRuleDTOModel
    {
        public string? Name { get; set; }
        public string? Date { get; set; }
        public string? Description { get; set; }
        public int Percent { get; set; }
    }
}
