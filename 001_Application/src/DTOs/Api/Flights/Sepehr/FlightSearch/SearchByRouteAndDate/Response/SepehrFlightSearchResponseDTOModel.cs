/*
 * Search response shape: a list of itineraries, each holding a list of flight segments; both lists
 * stay null until assigned.
 */
namespace Application.DTOs.Api.Flights.Sepehr.FlightSearch.SearchByRouteAndDate.Response;

public class SepehrFlightSearchResponseDTOModel
{
    public List<SepehrItineraryResponseDTOModel> ItineraryList { set; get; } = null!;
}

public class SepehrItineraryResponseDTOModel
{
    public List<SepehrFlightSegmentResponseDTOModel> FlightSegmentList { set; get; } = null!;
}
