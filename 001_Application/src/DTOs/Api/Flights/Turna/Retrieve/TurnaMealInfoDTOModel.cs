/*
 * Meal code, name and sub-code; each starts null despite the non-nullable declaration.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaMealInfoDTOModel
    {
        public string MealCode { get; set; } = null!;
        public string MealName { get; set; } = null!;
        public string MealSubCode { get; set; } = null!;
    }
}
