/*
 * Holds the error block of a search reply. IsError starts false but, as a bool?, can also hold
 * null; the message starts null, and the three object fields take any shape.
 */
namespace Application.DTOs.Api.Flights.Leopard.FlightSearch
{
    public class LeopardResponseExceptionDTOModel
    {
        public bool? IsError { get; set; } = false;
        public string? ExceptionMessage { get; set; } = null!;
        public object? Details { get; set; }
        public object? ReferenceErrorCode { get; set; }
        public object? ValidationErrors { get; set; }
    }
}
