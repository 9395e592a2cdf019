/*
 * Groups a list of title-and-content notes under an integer group id.
 */
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaFlightSpecialNoteDTOModel
    {
        public int GroupId { get; set; }
        public List<TurnaNoteDTOModel> Notes { get; set; }
    }
}
