/*
 * Carries the allocate form: an id, a reference id, the chosen flight legs and a response mask,
 * with no logic or defaults.
 */
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaAllocateFormDTOModel
    {
        public string Id { get; set; }
        public string ReferenceId { get; set; }
        public List<TurnaSelectedFlightLegDTOModel> SelectedFlightLegs { get; set; }
        public TurnaResponseMaskDTOModel ResponseMask { get; set; }
    }
}
