/*
 * Joins a leg's segments with its offered packages; IsPackageForBothLeg is a plain bool here, so
 * unset reads false.
 */
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaProductLegDTOModel
    {
        public List<TurnaSegmentDTOModel> Segments { get; set; }
        public List<TurnaPackageDetailDTOModel> FlightPackageDetails { get; set; }
        public bool IsPackageForBothLeg { get; set; }
    }
}
