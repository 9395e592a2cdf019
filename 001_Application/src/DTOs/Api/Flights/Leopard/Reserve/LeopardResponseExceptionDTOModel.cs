/*
 * Holds the error block of reserve replies. It is a separate type with the same fields as the
 * other error blocks, so a change here does not reach them; IsError starts false but accepts null.
 */
namespace Application.DTOs.Api.Flights.Leopard.Reserve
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
