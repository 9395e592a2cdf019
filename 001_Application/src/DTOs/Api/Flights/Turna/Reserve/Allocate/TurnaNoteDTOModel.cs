/*
 * Carries one note as a title and its content text.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaNoteDTOModel
    {
        public string Title { get; set; }
        public string Content { get; set; }
    }
}
