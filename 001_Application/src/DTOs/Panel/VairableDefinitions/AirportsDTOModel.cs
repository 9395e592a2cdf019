/*
 * Flat text row for one airport in a list, with city, country and status already turned into
 * display strings.
 */
namespace Application.DTOs.Panel.VairableDefinitions
{
    public class AirportsDTOModel
    {
        public int Id { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Code { get; set; }
        public string IsActiveName { get; set; }
    }
}
