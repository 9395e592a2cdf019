/*
 * Issue ticket request: a credentials block plus the ticket demand that names the PNR.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourIssueTicketRequestDTOModel
    {
        public AirtourPOSDTOModel POS { get; set; }
        public AirtourOTA_DemandTicketRQDTOModel OTA_DemandTicketRQ { get; set; }
    }
}
