/*
 * Pairs a passenger type and quantity with its fare, both Revalidate types starting null.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate
{
    public class LeopardPtcFareBreakdownDTOModel
    {
        public LeopardPassengerTypeDTOModel? PassengerTypeQuantity { get; set; }
        public LeopardPassengerFareDTOModel? PassengerFare { get; set; }
    }
}
