/*
 * Forms the Airtour availability search request from a POS block, a list of origin-destination
 * entries and a traveler info summary.
 */
namespace Application.DTOs.Api.Flights.Airtour.Search.Air_Available;

public class AirtourFlightSearchRequestDTOModel
{

    public AirtourPOSDTOModel POS { get; set; }

    public List<AirtourOriginDestinationInformationDTOModel> OriginDestinationInformation { get; set; }

    public AirtourTravelerInfoSummaryDTOModel TravelerInfoSummary { get; set; }
}
