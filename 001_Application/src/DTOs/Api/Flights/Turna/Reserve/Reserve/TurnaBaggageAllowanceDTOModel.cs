/*
 * Baggage allowance with paired Unit/UnitNew and Amount/AmountNew values, a piece count and a
 * string PaxType, matching the Allocate model.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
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
