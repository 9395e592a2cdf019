/*
 * One flight leg in a search result, carrying airline, departure and arrival points, cabin class,
 * provider, optional segments, baggage and passenger counts.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumFlightItemDTOModel
    {
        public int SegmentNumber { get; set; }
        public string FlightNo { get; set; }
        public string? PnlName { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime FlightDate { get; set; }
        public PaximumAirlineDTOModel Airline { get; set; }
        public PaximumAirlineDTOModel? MarketingAirline { get; set; }
        public int? Duration { get; set; }
        public int? DayChange { get; set; }
        public PaximumDepartureArrivalDTOModel Departure { get; set; }
        public PaximumDepartureArrivalDTOModel Arrival { get; set; }
        public PaximumFlightClassDTOModel FlightClass { get; set; }
        public int? Route { get; set; }
        /// <summary>
        /// Optional inner segments; StopCount, also nullable, is a separate property and is not
        /// derived from this list.
        /// </summary>
        public List<PaximumSegmentDTOModel>? Segments { get; set; }
        public int? StopCount { get; set; }
        public PaximumProviderDTOModel FlightProvider { get; set; }
        public List<PaximumBaggageInformationDTOModel>? BaggageInformations { get; set; } // birden fazla dönebilir farklı passenger type
        /// <summary>
        /// Reuses the search passenger type-and-count shape.
        /// </summary>
        public List<PaximumPassengerDTOModel>? Passengers { get; set; }
        public int FlightType { get; set; }
    }
}
