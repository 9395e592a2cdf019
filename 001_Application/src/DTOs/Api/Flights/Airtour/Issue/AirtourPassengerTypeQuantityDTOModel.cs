/*
 * Passenger type code together with the number of passengers of that type.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourPassengerTypeQuantityDTOModel
    {
        public string Code { get; set; }
        public int Quantity { get; set; }
    }
}
