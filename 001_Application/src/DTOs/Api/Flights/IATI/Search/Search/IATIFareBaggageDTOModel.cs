/*
 * Has the same fields as IATIBaggageDTOModel except Passenger_Type, and adds airports, carrier and
 * flight number, so each allowance names the flight it covers.
 */
namespace Application.DTOs.Api.Flights.IATI.Search.Search
{
    public class IATIFareBaggageDTOModel
    {
        public int Amount { get; set; }
        public string? Type { get; set; }
        public string? Alternative_Type { get; set; }
        public string? Class_Code { get; set; }
        public string? Departure_Airport { get; set; }
        public string? Arrival_Airport { get; set; }
        public string? Carrier { get; set; }
        public string? Flight_Number { get; set; }
    }
}
