/*
 * Baggage allowance keyed by an int PaxType, with amount and unit also held as int codes.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaPaxBaggageAllowanceDTOModel
    {
        public int PaxType { get; set; }
        public int Amount { get; set; }
        public int Unit { get; set; }
    }
}
