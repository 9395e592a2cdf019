/*
 * Filter criteria for an airport list: several location values as strings, a status code and
 * search text.
 */
namespace Application.DTOs.Panel.VairableDefinitions
{
    public class AirportsRequestFiltersDTOModel
    {
        public List<string> Locations { get; set; }
        public int Status { get; set; }
        public string SearchValue { get; set; }
    }
}
