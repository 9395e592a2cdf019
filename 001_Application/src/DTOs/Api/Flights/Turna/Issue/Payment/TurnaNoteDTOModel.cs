/*
 * Holds a single note with optional title and content text.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaNoteDTOModel
    {
        public string? Title { get; set; }
        public string? Content { get; set; }
    }
}
