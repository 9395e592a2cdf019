namespace Application.DTOs.Panel.VairableDefinitions
{
    /// <summary>
    /// One origin-destination row. It holds the location id as a string and a separate display
    /// text.
    /// </summary>
    public class FlightRuleOriginDestinationsDTOModel
    {
        public int Inx { get; set; }
        public string OriginLocationText { get; set; }
        public string DestinationLocationText { get; set; }
        public string OriginLocationId { get; set; }
        public string DestinationLocationId { get; set; }
    }
}
