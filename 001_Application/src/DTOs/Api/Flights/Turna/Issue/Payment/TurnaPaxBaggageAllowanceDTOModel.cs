/*
 * Per-passenger baggage allowance in which passenger type, amount and unit are all integer codes.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaPaxBaggageAllowanceDTOModel
    {
        public int PaxType { get; set; }
        public int Amount { get; set; }
        public int Unit { get; set; }
    }
}
