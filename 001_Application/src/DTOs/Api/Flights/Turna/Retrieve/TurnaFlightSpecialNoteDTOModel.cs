/*
 * Same shape as the product notice: a group id and its notes.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaFlightSpecialNoteDTOModel
    {
        public int GroupId { get; set; }
        public List<TurnaNoteDTOModel> Notes { get; set; } = null!;
    }
}
