/*
 * A titled note; Title and Content both start null until set.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaNoteDTOModel
    {
        public string Title { get; set; } = null!;
        public string Content { get; set; } = null!;
    }
}
