/*
 * Fare breakdown for one passenger type, with a count. Type is an int here but a string in
 * TurnaSearchFormPaxDTOModel. Of the amounts, only RefundInsurancePrice is nullable.
 */
using System;

namespace Application.DTOs.Api.Flights.Turna.FlightSearch;

public class TurnaPaxDTOModel
{
    public int Type { get; set; }
    public int Count { get; set; }
    public decimal BaseFare { get; set; }
    public decimal Tax { get; set; }
    public decimal ServiceCharge { get; set; }
    public decimal TotalFare { get; set; }
    public decimal LoyaltyPoints { get; set; }
    public decimal? RefundInsurancePrice { get; set; }
}
