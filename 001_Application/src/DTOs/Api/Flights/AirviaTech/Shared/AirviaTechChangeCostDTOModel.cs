/*
 * Cost of a change as a double amount with currency and type code.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechChangeCostDTOModel
{
    public double changeCost { get; set; }
    public string currencyCode { get; set; }
    public string changeCostType { get; set; }
}
