/*
 * Mirrors the child details type field for field, as a distinct type used by return_child_details.
 */
namespace Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response
{
    public class Charter118RetrieveReturnChildDetailsDTOModel
    {
        public string? child_fare { get; set; }
        public string? child_tax { get; set; }
        public long child_increase { get; set; }
    }
}
