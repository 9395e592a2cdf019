/*
 * Holds the infant fare and tax as strings, with no increase field.
 */
namespace Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response
{
    public class Charter118RetrieveInfantDetailsDTOModel
    {
        public string? inf_fare { get; set; }
        public string? inf_tax { get; set; }
    }
}
