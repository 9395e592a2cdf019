/*
 * Book result: a local PNR, an error message and an exception type, all nullable.
 */
namespace Application.DTOs.Api.Flights.Sepehr.Issue.Response;

public class SepehrBookResponseDTOModel
{
    public string? LocalPnr { set; get; }
    public string? ErrorMessage { set; get; }
    public string? ExceptionType { set; get; }
}
