/*
 * Pairs a passenger type quantity with its trip detail fare; both parts start null.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardTripDetailPtcFareBreakdownsDTOModel
    {
        public LeopardPassengerTypeQuantityDTOModel? PassengerTypeQuantity { get; set; }
        public LeopardTripDetailPassengerFareDTOModel? TripDetailPassengerFare { get; set; }
    }
}
