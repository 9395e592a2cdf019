/*
 * A list of title-and-content notes grouped under an integer group id.
 */
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaFlightSpecialNoteDTOModel
    {
        public int GroupId { get; set; }
        public List<TurnaNoteDTOModel> Notes { get; set; }
    }
}
