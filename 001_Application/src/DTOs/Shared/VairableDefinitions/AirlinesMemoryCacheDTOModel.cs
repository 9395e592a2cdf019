/*
 * Slim airline entry with its id, code and name and its IATA and ICAO codes.
 */
namespace Application.DTOs.Shared.VairableDefinitions
{
    public class AirlinesMemoryCacheDTOModel
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string IATA { get; set; }
        public string ICAO { get; set; }
    }
}
