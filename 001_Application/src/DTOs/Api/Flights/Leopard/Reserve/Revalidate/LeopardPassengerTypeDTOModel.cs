/*
 * Holds a passenger type int code and its quantity for revalidated fares.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate
{
    public class LeopardPassengerTypeDTOModel
    {
        public int PassengerType { get; set; }
        public int Quantity { get; set; }

    }
}
