/*
 * Links an original PNR to the list of PNRs divided from it.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechSplitPnrDetailsDTOModel
{
    public string? originalPnr { get; set; }

    public List<AirviaTechDividedPnrDTOModel>? dividedPnrs { get; set; }
}
