/*
 * Wraps a ticket reply bound to the Retrieve error and result types. Both start as empty
 * instances, and StatusCode may be null.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardTicketResponseDTOModel
    {
        public int? StatusCode { get; set; }
        public string? Message { get; set; }
        public LeopardResponseExceptionDTOModel? ResponseException { get; set; } = new();
        public LeopardResultDTOModel? Result { get; set; } = new();

    }
}
