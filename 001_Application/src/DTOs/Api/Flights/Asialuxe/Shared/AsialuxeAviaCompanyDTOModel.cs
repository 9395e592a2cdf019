/*
 * Airline on a segment: name, code, marketing name and two logo strings.
 */
namespace Application.DTOs.Api.Flights.Asialuxe.Shared;

public class AsialuxeAviaCompanyDTOModel
{
    public string name { get; set; }
    public string code { get; set; }
    public string logo { get; set; }
    public string logo_mini { get; set; }
    public string marketing_name { get; set; }
}
