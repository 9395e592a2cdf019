/*
 * One named tax together with its amount.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourTaxDTOModel
    {
        public string Name { get; set; }
        public decimal Amount { get; set; }
    }
}
