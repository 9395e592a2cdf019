/*
 * Mirrors the infant details type, as a distinct type used by return_inf_details.
 */
namespace Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response
{
    public class Charter118RetrieveReturnInfantDetailsDTOModel
    {
        public string? inf_fare { get; set; }
        public string? inf_tax { get; set; }
    }
}
