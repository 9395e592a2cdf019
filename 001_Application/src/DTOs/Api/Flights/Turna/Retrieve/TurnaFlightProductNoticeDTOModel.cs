/*
 * Groups notes under an integer group id; Notes stays null until assigned.
 */
namespace Application.DTOs.Api.Flights.Turna.Retrieve
{
    public class TurnaFlightProductNoticeDTOModel
    {
        public int GroupId { get; set; }
        public List<TurnaNoteDTOModel> Notes { get; set; } = null!;
    }
}
