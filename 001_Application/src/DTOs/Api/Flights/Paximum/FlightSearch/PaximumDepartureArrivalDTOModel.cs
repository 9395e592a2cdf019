/*
 * One flight end: optional country, city and airport, plus its date.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumDepartureArrivalDTOModel
    {
        public PaximumCountryDTOMdel? Country { get; set; }
        public PaximumCityDTOMdel City { get; set; }
        public PaximumAirportDTOMdel Airport { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime Date { get; set; }
    }
}
