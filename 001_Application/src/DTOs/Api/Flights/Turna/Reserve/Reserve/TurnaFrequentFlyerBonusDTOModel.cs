/*
 * Whether a frequent-flyer bonus applies, and its decimal amount.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaFrequentFlyerBonusDTOModel
    {
        public bool ShouldApply { get; set; }
        public decimal BonusAmount { get; set; }
    }
}
