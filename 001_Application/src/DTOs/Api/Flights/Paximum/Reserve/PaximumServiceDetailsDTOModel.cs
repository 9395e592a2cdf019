/*
 * Links a service id to its flight info and baggage.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumServiceDetailsDTOModel
    {
        public string ServiceId { get; set; }
        public PaximumFlightInfoDTOModel FlightInfo { get; set; }
    }
}
