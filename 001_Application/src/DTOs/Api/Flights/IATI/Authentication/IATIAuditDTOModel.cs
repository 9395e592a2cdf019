/*
 * The audit block of an IATI token response: a test flag, reference, request IP, service name and
 * a timestamp kept as a string.
 */
namespace Application.DTOs.Api.Flights.IATI.Authentication
{
    public class IATIAuditDTOModel
    {
        public bool Test { get; set; }
        public string Reference { get; set; }
        public string Request_IP { get; set; }
        public string Service { get; set; }
        public string Timestamp { get; set; }
    }
}
