/*
 * Describes an airport by id, code and name, all three required strings.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumAirportDTOMdel
{
    public string Id { set; get; } = null!;
    public string Code { set; get; } = null!;
    public string Name { set; get; } = null!;
}
