/*
 * Baggage allowance keyed by an int PaxType, with amount and unit as int codes.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaPaxBaggageAllowanceDTOModel
    {
        public int PaxType { get; set; }
        public int Amount { get; set; }
        public int Unit { get; set; }
    }
}
