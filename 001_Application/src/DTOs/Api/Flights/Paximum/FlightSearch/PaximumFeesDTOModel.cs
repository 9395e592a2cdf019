/*
 * One named fee with separate one-way and round-trip breakdowns.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumFeesDTOModel
    {
        /// <summary>
        /// ServiceFee-ExpirationFee-WithoutLuggageFee-EdvFee
        /// </summary>
        public string? Key { get; set; }
        /// <summary>
        /// Either trip form may be null.
        /// </summary>
        public PaximumFeesDetDTOModel? OneWay { get; set; }
        public PaximumFeesDetDTOModel? RoundTrip { get; set; }
    }
}
