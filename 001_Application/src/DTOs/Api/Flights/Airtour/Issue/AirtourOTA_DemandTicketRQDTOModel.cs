/*
 * Ticket demand that carries only the PNR.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourOTA_DemandTicketRQDTOModel
    {
        public string PNR { get; set; }
    }
}
