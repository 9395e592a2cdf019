/*
 * Describes one fare rule for an age type. It holds two nullable amounts, both written through
 * CurrencyDecimalConvertor, and two currency strings alongside them, which carry no converter.
 */
using Application.Utilities;
using Newtonsoft.Json;

namespace Application.DTOs.Panel.Bookings.TempRequests
{
    public class TempRequestFlightProposalFareRulesDTOModel
    {
        public string FlightFareRuleType { get; set; }
        public string AgeType { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal? FareRuleAmount { get; set; }
        [JsonConverter(typeof(CurrencyDecimalConvertor))]
        public decimal? FareRuleAmountRef { get; set; }
        public string FareRuleCurrencyValueString { get; set; }
        public string FareRuleRefCurrency { get; set; }
    }
}
