/*
 * The response envelope in the Book namespace, combining that namespace's audit, error and result
 * types.
 */
namespace Application.DTOs.Api.Flights.IATI.Book.Book
{
    public class IATITokenResponseDTOModel
    {
        public IATIAuditDTOModel Audit { get; set; }
        public IATIErrorDTOModel Error { get; set; }
        public IATIResultDTOModel Result { get; set; }
    }
}
