/*
 * Search request: product and service types, departure and arrival locations, check-in date,
 * optional nights, passenger counts, flags shaping the response, and culture and currency.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumFlightSearchRequestDTOModel
    {
        public int ProductType { get; set; }
        public List<string> ServiceTypes { get; set; }
        public List<PaximumLocationDTOModel> DepartureLocations { get; set; }
        public List<PaximumLocationDTOModel> ArrivalLocations { get; set; }
        public DateTime CheckIn { get; set; }
        /// <summary>
        /// Null leaves the night count unset.
        /// </summary>
        public int? Night { get; set; }
        public List<PaximumPassengerDTOModel> Passengers { get; set; }
        /// <summary>
        /// Every flag here is non-nullable and defaults to false when not set.
        /// </summary>
        public bool SearchBrandedFares { get; set; }
        public bool AcceptPendingProviders { get; set; }
        public bool ForceFlightBundlePackage { get; set; }
        public bool DisablePackageOfferTotalPrice { get; set; }
        public bool CalculateFlightFees { get; set; }
        public List<int> SupportedFlightReponseListTypes { get; set; }
        public string Culture { get; set; }
        public string Currency { get; set; }
    }
}
