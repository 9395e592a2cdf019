namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    /// <summary>
    /// One flight option from a search, with its segments and its priced offers.
    /// </summary>
    public class PaximumFlightDTOModel
    {
        /// <summary>
        /// Paximum = 1, Amadeus = 2, AmadeusDirectContract = 3, RezTrip = 4, FlightConnection = 5, Travelport = 6
        /// </summary>
        public int? Provider { get; set; }
        /// <summary>
        /// Id refers to the flight only; a booking is started from OfferId, not from this Id.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Segment bilgisi
        /// </summary>
        public List<PaximumFlightItemDTOModel> Items { get; set; }
        /// <summary>
        /// Fiyat bilgisi
        /// </summary>
        public List<PaximumFlightOfferDTOModel> Offers { get; set; }
        /// <summary>
        /// Uygunluk arama sonuç grupları
        /// </summary>
        public string? GroupKey { get; set; }
    }

}
