/*
 * Fare breakdown for one passenger type: type and quantity, fare basis code, passenger fare,
 * traveler reference and pricing source.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourPTC_FareBreakDownsDTOModel
    {
        public AirtourPassengerTypeQuantityDTOModel PassengerTypeQuantity { get; set; }
        public AirtourFareBasisCodeDTOModel FareBasisCode { get; set; }
        public AirtourPassengerFareDTOModel PassengerFare { get; set; }
        public AirtourTravelerRefNumberDTOModel TravelerRefNumber { get; set; }
        public string PricingSource { get; set; }
    }
}
