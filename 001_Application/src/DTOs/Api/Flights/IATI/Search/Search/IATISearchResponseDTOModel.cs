/*
 * Holds the top-level search reply with its audit, error and result parts; any of the three may be
 * null.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATISearchResponseDTOModel
    {
        public IATIAuditDTOModel? Audit { get; set; }
        public IATIErrorDTOModel? Error { get; set; }
        public IATIResultDTOModel? Result { get; set; }

    }
}
