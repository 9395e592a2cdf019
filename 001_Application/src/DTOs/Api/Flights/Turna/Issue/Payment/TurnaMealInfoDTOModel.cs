/*
 * Holds meal information as three optional strings: a code, a name and a sub-code.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaMealInfoDTOModel
    {
        public string? MealCode { get; set; }
        public string? MealName { get; set; }
        public string? MealSubCode { get; set; }
    }
}
