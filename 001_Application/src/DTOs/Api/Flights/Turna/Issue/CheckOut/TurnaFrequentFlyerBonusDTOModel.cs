/*
 * Pairs a bonus amount with a flag that says whether the bonus should be applied.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut
{
    public class TurnaFrequentFlyerBonusDTOModel
    {
        public bool ShouldApply { get; set; }
        public decimal BonusAmount { get; set; }
    }
}
