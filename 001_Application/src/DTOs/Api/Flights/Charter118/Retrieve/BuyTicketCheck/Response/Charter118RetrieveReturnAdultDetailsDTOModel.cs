/*
 * Mirrors the adult details type field for field, as a distinct type used by return_adult_details.
 */
namespace Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response
{
    public class Charter118RetrieveReturnAdultDetailsDTOModel
    {
        public string? adult_fare { get; set; }
        public string? adult_tax { get; set; }
        public long adult_increase { get; set; }
    }
}
