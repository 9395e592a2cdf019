/*
 * One segment inside a flight item: flight number, cabin class, airlines, departure and arrival,
 * duration, baggage, services and optional aircraft.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumSegmentDTOModel
    {
        public string Id { get; set; }
        public string FlightNo { get; set; }
        public string? PnlName { get; set; }
        public PaximumFlightClassDTOModel FlightClass { get; set; }
        public PaximumAirlineDTOModel Airline { get; set; }
        public PaximumAirlineDTOModel? MarketingAirline { get; set; }
        /// <summary>
        /// Marketing and operating airlines are optional; Airline itself is not.
        /// </summary>
        public PaximumAirlineDTOModel? OperatingAirline { get; set; }
        public PaximumDepartureArrivalDTOModel Departure { get; set; }
        public PaximumDepartureArrivalDTOModel Arrival { get; set; }
        /// <summary>
        /// Non-nullable here, unlike the item-level Duration.
        /// </summary>
        public int Duration { get; set; }
        public List<PaximumBaggageInformationDTOModel> BaggageInformations { get; set; }
        public List<PaximumServiceDTOModel> Services { get; set; }
        public string? Aircraft { get; set; }
    }
}
