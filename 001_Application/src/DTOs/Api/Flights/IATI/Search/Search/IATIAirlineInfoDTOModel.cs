/*
 * Holds the carrier, operator, validating carrier and operating airline codes and names for one
 * leg, each a nullable string with no checks.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIAirlineInfoDTOModel
    {
        public string? Carrier_Code { get; set; }
        public string? Carrier_Name { get; set; }
        public string? Operator_Code { get; set; }
        public string? Operator_Name { get; set; }
        public string? Validating_Carrier_Code { get; set; }
        public string? Operating_Airline_Code { get; set; }
    }
}
