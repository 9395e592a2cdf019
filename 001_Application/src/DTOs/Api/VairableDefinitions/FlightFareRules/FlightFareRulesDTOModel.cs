/*
 * A fare rule: an optional flight date range, Inx, adult, child and infant values, integer ids for
 * rule type, calculation method and calculation type, a currency, and the client, provider,
 * airline and origin and destination lists that scope it.
 */
namespace Application.DTOs.Api.VairableDefinitions.FlightFareRules
{
    public class FlightFareRulesDTOModel
    {
        public int Id { get; set; }
        public DateTime? FlightDateFrom { get; set; }
        public DateTime? FlightDateTo { get; set; }
        public int Inx { get; set; }
        public decimal AdultValue { get; set; }
        public decimal ChildValue { get; set; }
        public decimal InfantValue { get; set; }
        public int FlightFareRuleTypeId { get; set; }
        public int FlightFareRuleCalculationMethodTypeId { get; set; }
        public int FlightFareRuleCalculationTypeId { get; set; }
        public int CurrencyId { get; set; }
        public CurrenciesDTOModel Currency { get; set; } = null!;
        public List<FlightFareRuleClientsDTOModel>? FlightFareRuleClients { get; set; } = null!;
        public List<FlightFareRuleProvidersDTOModel>? FlightFareRuleProviders { get; set; } = null!;
        public List<FlightFareRuleAirlinesDTOModel>? FlightFareRuleAirlines { get; set; } = null!;
        /// <summary>
        /// Unlike the other three lists this one is non-nullable, though it still starts null.
        /// </summary>
        public List<FlightFareRuleOriginDestinationsDTOModel> FlightFareRuleOriginDestinations { get; set; } = null!;
    }
}
