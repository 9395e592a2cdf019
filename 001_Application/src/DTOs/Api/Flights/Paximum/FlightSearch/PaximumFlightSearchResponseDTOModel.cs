/*
 * Search response wrapping the search header and the body with found flights.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumFlightSearchResponseDTOModel
    {
        public PaximumHeaderDTOModel Header { get; set; }
        public PaximumBodyDTOModel Body { get; set; }
    }
}
