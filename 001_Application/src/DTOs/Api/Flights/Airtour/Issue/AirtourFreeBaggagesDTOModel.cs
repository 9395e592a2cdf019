/*
 * Free baggage allowance for one passenger type; the quantity is a string, not a number.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourFreeBaggagesDTOModel
    {
        public string PassengerType { get; set; }
        public string Quantity { get; set; }
        public string Unit { get; set; }
    }
}
