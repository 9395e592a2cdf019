/*
 * Webservice fare for one passenger type. Compared with the charter fare, it adds a Markup amount
 * and names its tax field TotalTax.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Webservice.Response;

public class SepehrWebServiceDateRangeFareResponseDTOModel
{
    public decimal BaseFare { set; get; }
    public decimal TotalTax { set; get; }
    public decimal TotalFare { set; get; }
    public decimal Commission { set; get; }
    public decimal Markup { set; get; }
    public decimal Payable { set; get; }
}
