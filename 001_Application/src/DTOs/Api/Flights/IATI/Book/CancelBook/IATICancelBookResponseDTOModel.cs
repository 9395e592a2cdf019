/*
 * The cancel response envelope, built from the CancelBook audit, error and result types.
 */
namespace Application.DTOs.Api.Flights.IATI.Book.CancelBook
{
    public class IATICancelBookResponseDTOModel
    {
        public IATIAuditDTOModel Audit { get; set; }
        public IATIErrorDTOModel Error { get; set; }
        public IATIResultDTOModel Result { get; set; }
    }
}
