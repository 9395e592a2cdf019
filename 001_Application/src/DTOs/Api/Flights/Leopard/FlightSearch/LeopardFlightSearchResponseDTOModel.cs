/*
 * Wraps a search reply with a nullable status code, a message, an error block and a result holding
 * the search key and priced itineraries. Both nested objects start as empty instances.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardFlightSearchResponseDTOModel
    {
        public int? StatusCode { get; set; }
        public string? Message { get; set; }
        public LeopardResponseExceptionDTOModel? ResponseException { get; set; } = new();
        public LeopardResultDTOModel? Result { get; set; } = new();

    }
}
