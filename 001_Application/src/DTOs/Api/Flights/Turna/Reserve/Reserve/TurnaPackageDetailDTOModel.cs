/*
 * One flight package on a leg: ids, baggage allowances by PaxType, meal, frequent-flyer bonus,
 * penalty policies, custom seat, selection flag and prices.
 */
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaPackageDetailDTOModel
    {
        public string PackageId { get; set; }
        public string PackageCode { get; set; }
        public string PackageName { get; set; }
        public List<TurnaPaxBaggageAllowanceDTOModel> PaxBaggageAllowances { get; set; }
        public TurnaMealInfoDTOModel MealInfo { get; set; }
        public TurnaFrequentFlyerBonusDTOModel FrequentFlyerBonus { get; set; }
        public TurnaPolicyDTOModel Policies { get; set; }
        public TurnaCustomSeatDTOModel CustomSeat { get; set; }
        public bool IsSelected { get; set; }
        /// <summary>
        /// BasePrice and Price share the single CurrencyCode; neither is derived from the other
        /// here.
        /// </summary>
        public decimal BasePrice { get; set; }
        public decimal Price { get; set; }
        public string CurrencyCode { get; set; }
    }
}
