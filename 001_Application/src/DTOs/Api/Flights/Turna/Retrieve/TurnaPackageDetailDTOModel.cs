
/*
 * A selectable fare package: code and name, per-passenger baggage allowances, meal, frequent flyer
 * bonus, cancellation and change policies, an optional custom seat, a selected flag, and BasePrice
 * and Price in one currency code.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaPackageDetailDTOModel
    {
        public string? PackageId { get; set; }
        public string PackageCode { get; set; } = null!;
        public string PackageName { get; set; } = null!;
        public List<TurnaPaxBaggageAllowanceDTOModel> PaxBaggageAllowances { get; set; } = null!;
        public TurnaMealInfoDTOModel MealInfo { get; set; } = null!;
        public TurnaFrequentFlyerBonusDTOModel FrequentFlyerBonus { get; set; } = null!;
        public TurnaPolicyDTOModel Policies { get; set; } = null!;
        /// <summary>
        /// CustomSeat is the only nullable nested object here; the others are non-nullable yet
        /// still start null.
        /// </summary>
        public TurnaCustomSeatDTOModel? CustomSeat { get; set; }
        public bool IsSelected { get; set; }
        public decimal BasePrice { get; set; }
        public decimal Price { get; set; }
        public string CurrencyCode { get; set; } = null!;
    }
}
