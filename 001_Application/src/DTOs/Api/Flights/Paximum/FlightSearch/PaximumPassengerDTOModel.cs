/*
 * Count of passengers of one integer-coded type; both fields default to 0.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumPassengerDTOModel
    {
        public int Type { get; set; }
        public int Count { get; set; }

    }
}
