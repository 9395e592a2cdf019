/*
 * Holds the error block of retrieve replies. Unlike the other copies, its three object fields also
 * carry an explicit null initializer, which leaves them null just the same.
 */
namespace Application.DTOs.Api.Flights.Leopard.Retrieve
{
    public class LeopardResponseExceptionDTOModel
    {
        public bool? IsError { get; set; } = false;
        public string? ExceptionMessage { get; set; } = null!;
        public object? Details { get; set; } = null!;
        public object? ReferenceErrorCode { get; set; } = null!;
        public object? ValidationErrors { get; set; } = null!;
    }
}
