/*
 * Wraps an issue reply. Its error and result types resolve to the copies in the Issue namespace,
 * so Result holds a PNR list and passenger counts rather than itineraries.
 */
namespace Application.DTOs.Api.Flights.Leopard.Issue
{
    public class LeopardIssueResponseDTOModel
    {
        public int? StatusCode { get; set; }
        public string? Message { get; set; }
        public LeopardResponseExceptionDTOModel? ResponseException { get; set; } = new();
        public LeopardResultDTOModel? Result { get; set; } = new();
    }
}
