/*
 * Fare basis for one segment: class, fare basis and rule codes, cabin, brand, and seatLeft, which
 * reads zero when absent.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechFareBasisDTOModel
{
    public string classCode { get; set; }
    public string fareBasisCode { get; set; }
    public string fareRuleCode { get; set; }
    public string cabinType { get; set; }
    public string fareIndicatorType { get; set; }
    public int seatLeft { get; set; }
    public string brandName { get; set; }
}
