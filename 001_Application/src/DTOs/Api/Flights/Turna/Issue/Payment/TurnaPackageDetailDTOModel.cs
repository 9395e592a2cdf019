/*
 * Describes one flight package: its id, code and name, per-passenger baggage allowances, meal
 * info, frequent flyer bonus, cancellation and change policies, and custom seat option. It also
 * carries a selection flag and a base price and a price in one currency code, and each nested
 * member uses the Payment class of that name.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaPackageDetailDTOModel
    {
        public string? PackageId { get; set; }
        public string? PackageCode { get; set; }
        public string? PackageName { get; set; }
        public List<TurnaPaxBaggageAllowanceDTOModel>? PaxBaggageAllowances { get; set; }
        public TurnaMealInfoDTOModel? MealInfo { get; set; }
        public TurnaFrequentFlyerBonusDTOModel? FrequentFlyerBonus { get; set; }
        public TurnaPolicyDTOModel? Policies { get; set; }
        public TurnaCustomSeatDTOModel? CustomSeat { get; set; }
        public bool IsSelected { get; set; }
        public decimal BasePrice { get; set; }
        public decimal Price { get; set; }
        public string? CurrencyCode { get; set; }
    }
}
