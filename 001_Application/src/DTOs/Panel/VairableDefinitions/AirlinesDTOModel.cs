/*
 * Flat row that describes one airline for a list, with every field except the two integer ids held
 * as text, including the status as a ready-made name.
 */
namespace Application.DTOs.Panel.VairableDefinitions
{
    public class AirlinesDTOModel
    {
        public int Id { get; set; }
        public int ID { get; set; }
        public string IATA { get; set; }
        public string ICAO { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
        public string Code { get; set; }
        public string CallSign { get; set; }
        public string IsActiveName { get; set; }
    }
}
