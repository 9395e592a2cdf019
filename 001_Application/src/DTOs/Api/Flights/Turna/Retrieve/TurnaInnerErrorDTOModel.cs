/*
 * One nested error entry; Message is non-nullable while the other text fields may be null.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaInnerErrorDTOModel
    {
        public string? Name { get; set; }
        public string Message { get; set; } = null!;
        public string? Type { get; set; }
        public bool ShowDetails { get; set; }
    }
}
