/*
 * Search location by id and match type; an unset Type is 0, AnyPlace.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumLocationDTOModel
    {
        public string Id { get; set; }
        /// <summary>
        /// AnyPlace = 0, ExactPlace = 1
        /// </summary>
        public int Type { get; set; }
    }

}
