/*
 * One message in a response header: a required code, with optional id, type and text.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumMessageDTOModel
{
    public int? Id { set; get; }
    public string Code { set; get; } = null!;
    public int? MessageType { set; get; }
    public string? Message { set; get; }
}
