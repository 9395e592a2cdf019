/*
 * Carries the audit data of a search reply. Test is a plain bool, so it reads false on a new
 * instance until it is set.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIAuditDTOModel
    {
        public bool Test { get; set; }
        public string? Reference { get; set; }
        public string? Request_IP { get; set; }
        public string? Service { get; set; }
        public string? Timestamp { get; set; }
    }
}
