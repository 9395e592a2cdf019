/*
 * Response header reporting whether the call succeeded, when it answered, and the messages
 * returned with it; Messages is null until assigned.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumHeaderDTOModel
{
    public string RequestId { set; get; } = null!;
    public bool Success { set; get; }
    public DateTime? ResponseTime { set; get; }
    public List<PaximumMessageDTOModel> Messages { set; get; } = null!;
}
