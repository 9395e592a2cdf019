/*
 * Envelope for a Charter118 search reply: result flag, message, note, execution time and the
 * search data.
 */
namespace Application.DTOs.Api.Flights.Charter118.FlightSearch.Response
{
    public class Charter118FlightSearchResponseDTOModel
    {
        public bool Result { get; set; }
        public string? Message { get; set; }
        public Charter118FlightSearchResponse_DataDTOModel? Data { get; set; }
        public string? Note { get; set; }
        public string? ExecutionTime { get; set; }
    }
} 
