/*
 * Decimal base fare, tax and total fare for a Turna price.
 */
namespace Application.DTOs.Api.Flights.Turna.FlightSearch;

public class TurnaPriceSummaryDTOModel
{
    public decimal BaseFare { get; set; }
    public decimal Tax { get; set; }
    public decimal TotalFare { get; set; }
}
