/*
 * One fee: code, amount as a double, and its currency code.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechFeeDetailDTOModel
{
    public string feeCode { get; set; }
    public double amountnumber { get; set; }
    public string currencyCode { get; set; }
}
