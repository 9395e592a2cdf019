/*
 * Per-passenger baggage allowance in which passenger type, amount and unit are all integer codes.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut
{
    public class TurnaPaxBaggageAllowanceDTOModel
    {
        public int PaxType { get; set; }
        public int Amount { get; set; }
        public int Unit { get; set; }
    }
}
