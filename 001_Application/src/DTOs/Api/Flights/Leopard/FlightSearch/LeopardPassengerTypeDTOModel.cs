/*
 * Holds a passenger type as an int code and its quantity.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardPassengerTypeDTOModel
    {
        public int PassengerType { get; set; }
        public int Quantity { get; set; }

    }
}
