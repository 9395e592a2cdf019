namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    /// <summary>
    /// How many passengers of one type are on the itinerary.
    /// </summary>
    public class LeopardPassengerTypeQuantityDTOModel
    {
        /// <summary>
        /// Adult=1, Child=2, Infant=3, Senior=4, Unknown=99
        /// </summary>
        public int PassengerType { get; set; }
        public int Quantity { get; set; }
    }
}
