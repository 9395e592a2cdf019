/*
 * The book-option response envelope, built from this namespace's audit, error and result types.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.BookOption
{
    public class IATIBookOptionResponseDTOModel
    {
        public IATIAuditDTOModel Audit { get; set; }
        public IATIErrorDTOModel Error { get; set; }
        public IATIResultDTOModel Result { get; set; }
    }
}
