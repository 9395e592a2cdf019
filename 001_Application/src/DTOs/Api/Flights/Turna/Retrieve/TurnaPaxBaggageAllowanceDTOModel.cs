
/*
 * Per-passenger-type baggage amount, with PaxType and Unit held as integer codes.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaPaxBaggageAllowanceDTOModel
    {
        public int PaxType { get; set; }
        public int Amount { get; set; }
        public int Unit { get; set; }
    }
}
