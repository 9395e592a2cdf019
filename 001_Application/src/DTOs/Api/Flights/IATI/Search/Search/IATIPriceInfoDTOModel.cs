/*
 * Holds fare price parts as double values. Binary rounding makes 0.1 + 0.2 yield
 * 0.30000000000000004, so sums of these fields can differ slightly from exact decimal totals.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIPriceInfoDTOModel
    {
        public double Total_Fare { get; set; }
        public double Base_Fare { get; set; }
        public double Service_Fee { get; set; }
        public double Agency_Commission { get; set; }
        public double Tax { get; set; }
        public double Supplement { get; set; }
    }
}
