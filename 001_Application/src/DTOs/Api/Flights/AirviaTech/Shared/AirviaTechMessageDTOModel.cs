/*
 * Message with a type string, integer code and text.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechMessageDTOModel
{
    public string type { get; set; }
    public int code { get; set; }
    public string text { get; set; }
}
