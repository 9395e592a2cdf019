/*
 * Holds the adult fare and tax as strings and adult_increase as a long.
 */
namespace Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response
{
    public class Charter118RetrieveAdultDetailsDTOModel
    {
        public string? adult_fare { get; set; }
        public string? adult_tax { get; set; }
        public long adult_increase { get; set; }
    }
}
