/*
 * Same shape as AirviaTechBrandDTOModel, but brandTexts uses AirviaTechBrandTextDTOModel;
 * AirviaTechApplicablePriceDTOModel lists these in brandDetails, and
 * AirviaTechFareComponentDTOModel also carries a brandReferenceId.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.AirviaTech.Shared
{
    public class AirviaTechBrandDetailDTOModel
    {
        public string brandReferenceId { get; set; }
        public string carrierCode { get; set; }
        public string brandId { get; set; }
        public string brandName { get; set; }
        public string title { get; set; }
        public List<AirviaTechBrandTextDTOModel> brandTexts { get; set; }
        public List<AirviaTechOptionalServiceDTOModel> optionalServices { get; set; }
    }
}
