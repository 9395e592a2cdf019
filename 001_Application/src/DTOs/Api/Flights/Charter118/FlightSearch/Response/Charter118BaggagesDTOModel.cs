/*
 * Describes a fare's baggage allowance: type, quantity and unit as strings, and an integer piece
 * count.
 */
namespace Application.DTOs.Api.Flights.Charter118.FlightSearch.Response
{
    public class Charter118BaggagesDTOModel
    {
        public string? type { get; set; }
        public string? Quantity { get; set; }
        public string? Unit { get; set; }
        public int Piece { get; set; }
    }
}
