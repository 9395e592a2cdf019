/*
 * Ties fare data to one segment via segmentId: fare basis, checked and hand baggage allowances of
 * the same type, carbon emission, fare calculation text and a brandReferenceId that
 * AirviaTechBrandDetailDTOModel also carries.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared
{
    public class AirviaTechFareComponentDTOModel
    {
        public string segmentId { get; set; }
        public AirviaTechFareBasisDTOModel fareBasis { get; set; }
        public AirviaTechBaggageInformationDTOModel checkedBaggageAllowance { get; set; }
        public AirviaTechBaggageInformationDTOModel handBaggageAllowance { get; set; }
        public AirviaTechCarbonEmissionDTOModel carbonEmission { get; set; }
        public string fareCalculation { get; set; }
        public string brandReferenceId { get; set; }
    }
}
