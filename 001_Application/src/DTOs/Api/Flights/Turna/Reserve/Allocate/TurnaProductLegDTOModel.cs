/*
 * Joins a leg's segments with the packages offered on it; IsPackageForBothLeg is nullable here,
 * unlike in the Reserve namespace's model.
 */
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Allocate
{
    public class TurnaProductLegDTOModel
    {
        public List<TurnaSegmentDTOModel> Segments { get; set; }
        public List<TurnaPackageDetailDTOModel> FlightPackageDetails { get; set; }
        public bool? IsPackageForBothLeg { get; set; }
    }
}
