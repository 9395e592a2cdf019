/*
 * Filter criteria for an airline list: a country id, a status code and free search text.
 */
namespace Application.DTOs.Panel.VairableDefinitions
{
    public class AirlinesRequestFiltersDTOModel
    {
        public int CountryId { get; set; }
        public int Status { get; set; }
        public string SearchValue { get; set; }
    }
}
