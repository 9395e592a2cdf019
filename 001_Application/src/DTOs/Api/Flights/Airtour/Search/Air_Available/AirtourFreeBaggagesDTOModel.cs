/*
 * Gives one passenger type's free baggage allowance, with Quantity held as a string beside its
 * Unit.
 */
namespace Application.DTOs.Api.Flights.Airtour.Search.Air_Available;

public class AirtourFreeBaggagesDTOModel
{
    public string PassengerType { get; set; }

    public string Quantity { get; set; }

    public string Unit { get; set; }
}
