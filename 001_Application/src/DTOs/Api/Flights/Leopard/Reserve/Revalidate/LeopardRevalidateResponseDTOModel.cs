/*
 * Wraps a revalidate reply. Because Revalidate is nested in Reserve, its result type resolves to
 * the Revalidate copy holding one priced itinerary.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate
{
    public class LeopardRevalidateResponseDTOModel
    {
        public int? StatusCode { get; set; }
        public string? Message { get; set; }
        public LeopardResponseExceptionDTOModel? ResponseException { get; set; } = new();
        public LeopardResultDTOModel? Result { get; set; } = new();

    }
}
