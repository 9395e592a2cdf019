/*
 * Response header with a success flag, request id, time and messages; a separate type from the
 * same-named headers elsewhere.
 */
namespace Application.DTOs.Api.Flights.Paximum.Authentication
{
    public class PaximumHeaderDTOModel
    {
        public string? RequestId { get; set; }
        public bool Success { get; set; }
        public DateTime? ResponseTime { get; set; }
        public List<PaximumMessageDTOModel>? Messages { get; set; }
    }

}
