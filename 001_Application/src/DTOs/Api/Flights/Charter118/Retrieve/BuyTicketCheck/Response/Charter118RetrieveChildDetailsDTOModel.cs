/*
 * Holds the child fare and tax as strings and child_increase as a long.
 */
namespace Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response
{
    public class Charter118RetrieveChildDetailsDTOModel
    {
        public string? child_fare { get; set; }
        public string? child_tax { get; set; }
        public long child_increase { get; set; }
    }
}
