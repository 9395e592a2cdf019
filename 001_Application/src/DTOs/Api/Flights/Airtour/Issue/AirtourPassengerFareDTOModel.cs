/*
 * Fare for one passenger: base, markup, taxes and total as fare amounts, with fees as an optional
 * whole number.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourPassengerFareDTOModel
    {
        public AirtourFareDTOModel BaseFare { get; set; }
        public AirtourFareDTOModel MarkupFare { get; set; }
        public AirtourTaxesDTOModel Taxes { get; set; }
        public int? Fees { get; set; }
        public AirtourFareDTOModel TotalFare { get; set; }
    }
}
