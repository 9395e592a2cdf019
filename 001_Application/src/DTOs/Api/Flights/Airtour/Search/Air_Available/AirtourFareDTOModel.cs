/*
 * Holds a money Amount as decimal with its currency code and a DecimalPlaces count kept apart from
 * Amount.
 */
namespace Application.DTOs.Api.Flights.Airtour.Search.Air_Available;
public class AirtourFareDTOModel
{
    public decimal Amount { get; set; }

    public string CurrencyCode { get; set; }

    public int DecimalPlaces { get; set; }
}
