/*
 * Describes one baggage entry of a leg. Amount is an int starting at 0, so an unset count and an
 * explicit zero look the same.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIBaggageDTOModel
    {
        public int Amount { get; set; }
        public string? Type { get; set; }
        public string? Alternative_Type { get; set; }
        public string? Class_Code { get; set; }
        public string? Passenger_Type { get; set; }
    }
}
