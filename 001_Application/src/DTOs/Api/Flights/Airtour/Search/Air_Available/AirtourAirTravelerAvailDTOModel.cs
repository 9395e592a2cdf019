/*
 * Carries one traveler Code with its Quantity, which is zero when never set.
 */
namespace Application.DTOs.Api.Flights.Airtour.Search.Air_Available;

public class AirtourAirTravelerAvailDTOModel
{
    public string Code { get; set; }

    public int Quantity { get; set; }
}
