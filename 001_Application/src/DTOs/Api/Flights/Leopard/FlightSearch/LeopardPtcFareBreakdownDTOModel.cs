/*
 * Pairs a passenger type and quantity with that type's fare; both parts start null.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardPtcFareBreakdownDTOModel
    {
        public LeopardPassengerTypeDTOModel? PassengerTypeQuantity { get; set; }
        public LeopardPassengerFareDTOModel? PassengerFare { get; set; }
    }
}
