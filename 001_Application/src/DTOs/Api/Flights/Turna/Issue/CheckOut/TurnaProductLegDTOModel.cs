/*
 * A checkout leg: its segments, package details and the IsPackageForBothLeg flag. Segments uses
 * the TurnaSegmentDTOModel declared in this namespace.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut;

public class TurnaProductLegDTOModel
{
    public List<TurnaSegmentDTOModel> Segments { get; set; }
    public List<TurnaPackageDetailDTOModel> FlightPackageDetails { get; set; }
    public bool IsPackageForBothLeg { get; set; }
}
