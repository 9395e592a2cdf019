/*
 * Currency conversion pair; the rate field is nullable, so it can be absent.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechConversionRateDTOModel
{
    public string fromCurrency { get; set; }
    public string toCurrency { get; set; }
    public double? ratenumber { get; set; }
}
