/*
 * The audit block for the CancelBook namespace; it has the same fields as the other audit classes
 * but is a separate type.
 */
namespace Application.DTOs.Api.Flights.IATI.Book.CancelBook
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
