/*
 * Groups a list of titled notes under one integer group id, and the Notes list may be null.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaFlightSpecialNoteDTOModel
    {
        public int GroupId { get; set; }
        public List<TurnaNoteDTOModel>? Notes { get; set; }
    }
}
