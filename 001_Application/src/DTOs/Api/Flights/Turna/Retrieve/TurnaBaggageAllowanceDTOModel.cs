/*
 * Holds one baggage allowance per passenger type, with Unit and Amount beside UnitNew and
 * AmountNew and a piece count; the text fields may be null.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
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
