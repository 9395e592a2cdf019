/*
 * Holds three int passenger counts, Adt, Inf and Chd, each 0 until set.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardSearchedPassengerDTOModel
    {
        public int Adt { get; set; }
        public int Inf { get; set; }
        public int Chd { get; set; }
    }
}
