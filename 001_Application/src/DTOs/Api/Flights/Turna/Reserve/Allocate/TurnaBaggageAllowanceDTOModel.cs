/*
 * Carries a baggage allowance as paired Unit/UnitNew and Amount/AmountNew values plus a piece
 * count, with PaxType kept as a string.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaBaggageAllowanceDTOModel
    {
        public string PaxType { get; set; }
        public string Unit { get; set; }
        public string UnitNew { get; set; }
        public int Amount { get; set; }
        public int AmountNew { get; set; }
        public int PieceCount { get; set; }
    }
}
