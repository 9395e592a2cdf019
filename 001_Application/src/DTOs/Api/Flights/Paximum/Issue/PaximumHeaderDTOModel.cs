/*
 * Commit response header: success flag, request id, time and Issue-namespace messages.
 */
namespace Application.DTOs.Api.Flights.Paximum.Issue
{
    public class PaximumHeaderDTOModel
    {
        public string? RequestId { get; set; }
        public bool Success { get; set; }
        public DateTime? ResponseTime { get; set; }
        public List<PaximumMessageDTOModel>? Messages { get; set; }
    }
}
