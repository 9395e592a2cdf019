/*
 * Wrapper that holds the other service information for special requests.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourSpecialReqDetailsDTOModel
    {
        public AirtourOtherServiceInformationsDTOModel OtherServiceInformations { get; set; }
    }
}
