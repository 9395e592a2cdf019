/*
 * A meal's code, name and sub-code as plain strings.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaMealInfoDTOModel
    {
        public string MealCode { get; set; }
        public string MealName { get; set; }
        public string MealSubCode { get; set; }
    }
}
