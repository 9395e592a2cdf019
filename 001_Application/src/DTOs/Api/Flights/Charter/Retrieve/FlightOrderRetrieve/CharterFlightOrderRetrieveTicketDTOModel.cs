/*
 * Describes a ticket by its PNR, ticket number and status, along with its list of coupons.
 */
namespace Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve
{
    public class CharterFlightOrderRetrieveTicketDTOModel
    {
        public string? PNR { get; set; }
        public string? TicketNumber { get; set; }
        public string? Status { get; set; }
        public List<CharterFlightOrderRetrieveCouponsDTOModel>? Coupons { get; set; }
    }
}
