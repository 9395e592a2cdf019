/*
 * Wraps one option-service reply in three parts (audit, error and result), and any of them may be
 * null.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.Option
{
    public class IATIOptionResponseDTOModel
    {
        public IATIAuditDTOModel Audit { get; set; }
        public IATIErrorDTOModel Error { get; set; }
        public IATIResultDTOModel Result { get; set; }
    }
}
