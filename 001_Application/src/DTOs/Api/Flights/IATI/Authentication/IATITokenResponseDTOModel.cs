/*
 * The token response envelope, whose audit, error and result types resolve to this namespace's own
 * classes.
 */
namespace Application.DTOs.Api.Flights.IATI.Authentication
{
    public class IATITokenResponseDTOModel
    {
        public IATIAuditDTOModel Audit { get; set; }
        public IATIErrorDTOModel Error { get; set; }
        public IATIResultDTOModel Result { get; set; }
    }
}
