/*
 * A country given by id and name, both required strings.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumCountryDTOMdel
{
    public string Id { set; get; } = null!;
    public string Name { set; get; } = null!;
}
