/*
 * Fare for one passenger type on a charter flight: base fare, tax, total, commission and payable
 * amount, all decimals.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.DateRange.Charter.ResponseModel;

public class SepehrCharterDateRangeFareDTOModel
{
    public decimal BaseFare { set; get; }
    public decimal Tax { set; get; }
    public decimal TotalFare { set; get; }
    public decimal Commision { set; get; }
    public decimal Payable { set; get; }
}
