/*
 * Webservice fares for adults, children and infants. Unlike the charter fare group, all three are
 * non-nullable, though they start as null.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Webservice.Response;

public class SepehrWebServiceDateRangeFareGroupResponseDTOModel
{
    public SepehrWebServiceDateRangeFareResponseDTOModel Adult_Fare { set; get; } = null!;
    public SepehrWebServiceDateRangeFareResponseDTOModel Child_Fare { set; get; } = null!;
    public SepehrWebServiceDateRangeFareResponseDTOModel Infant_Fare { set; get; } = null!;
}
