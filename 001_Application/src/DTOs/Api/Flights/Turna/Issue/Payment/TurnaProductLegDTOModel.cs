/*
 * One leg of a product: its flight segments, the packages offered for it, and whether a package
 * covers both legs.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaProductLegDTOModel
    {
        public List<TurnaSegmentDTOModel>? Segments { get; set; }
        public List<TurnaPackageDetailDTOModel>? FlightPackageDetails { get; set; }
        public bool IsPackageForBothLeg { get; set; }
    }
}
