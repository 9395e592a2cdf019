/*
 * Wrapper that carries a single fare basis code.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourFareBasisCodeDTOModel
    {
        public string FareBasisCode { get; set; }
    }
}
