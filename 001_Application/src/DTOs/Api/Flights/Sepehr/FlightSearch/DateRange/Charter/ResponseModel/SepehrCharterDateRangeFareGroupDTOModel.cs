/*
 * Charter fares for adults, children and infants. Each may be null, so check it before reading an
 * amount.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel;

public class SepehrCharterDateRangeFareGroupDTOModel
{
    public SepehrCharterDateRangeFareDTOModel? Adult_Fare { set; get; }
    public SepehrCharterDateRangeFareDTOModel? Child_Fare { set; get; }
    public SepehrCharterDateRangeFareDTOModel? Infant_Fare { set; get; }
}
