/*
 * Pairs an int citizen type code with a citizen number string.
 */
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaCitizenshipDTOModel
    {
        public int CitizenType { get; set; }
        public string CitizenNo { get; set; }
    }
}
