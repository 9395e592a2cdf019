/*
 * Holds search results: status, international flag, price range, and outbound and return flights
 * grouped into dictionaries keyed by string.
 */
namespace Application.DTOs.Api.Flights.Charter118.FlightSearch.Response
{
    public class Charter118FlightSearchResponse_DataDTOModel
    {
        public string? status { get; set; }
        public int isInternational { get; set; }
        public long MinRate { get; set; }
        public long MaxRate { get; set; }
        public Dictionary<string, List<Charter118FlightsDtOModel>>? outbound2 { get; set; }
        /// <summary>
        /// Verbatim identifier for the keyword return; it may be null, like outbound2.
        /// </summary>
        public Dictionary<string, List<Charter118FlightsDtOModel>>? @return { get; set; }
        public string? white_label_id { get; set; }
        public string? progress { get; set; }
        public bool isApi { get; set; }
    }
}
