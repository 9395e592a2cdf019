/*
 * Reservation response header: success flag, request id, time and Reserve-namespace messages.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumHeaderDTOModel
    {
        public string? RequestId { get; set; }
        public bool Success { get; set; }
        public DateTime? ResponseTime { get; set; }
        public List<PaximumMessageDTOModel>? Messages { get; set; }
    }
}
