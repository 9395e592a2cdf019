/*
 * Describes a retrieved order: key, reference, PNR, status, pending-issuance flag and final amount
 * with currency, without the issue response's time limit.
 */
namespace Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve
{
    public class CharterFlightOrderRetrieveResponseOrderDTOModel
    {
        public Guid OrderKey { get; set; }
        public string? Reference { get; set; }
        public string? PNR { get; set; }
        public string? Status { get; set; }
        public bool IsPendingIssuance { get; set; }
        public decimal FinalAmount { get; set; }
        public string? Currency { get; set; }
    }
}
