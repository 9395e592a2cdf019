/*
 * Prices one passenger type on a retrieved charter offer: how many passengers of that type there
 * are, and a shared price model for them.
 */
using Application.DTOs.Api.Flights.Charter.Shared;

namespace Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve
{
    public class CharterFlightOrderRetrievePriceBreakdownDTOModel
    {
        #region DTO Properties
        public string PassengerType { get; set; }
        public int PassengerCount { get; set; }
        public CharterPriceDTOModel PriceInfo { get; set; }
        #endregion
    }
}
