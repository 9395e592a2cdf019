/*
 * Holds a baggage allowance: passenger type and unit as text, a second unit and amount pair, and a
 * piece count, where unset numbers read as 0.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut
{
    public class TurnaBaggageAllowanceDTOModel
    {
        public string? PaxType { get; set; }
        public string? Unit { get; set; }
        public string? UnitNew { get; set; }
        public int Amount { get; set; }
        public int AmountNew { get; set; }
        public int PieceCount { get; set; }
    }
}
