/*
 * Holds one airline in a Paximum reservation: a required code, with the international code, id and
 * name all optional.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumAirlineDTOModel
{
    public string Code { set; get; } = null!;

    public string? InternationalCode { set; get; }
    public string? Id { set; get; }
    public string? Name { set; get; }
}
