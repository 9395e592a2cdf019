/*
 * Holds one request_id string, the same field the search response data returns.
 */
namespace Application.DTOs.Api.Flights.Travelist.FlightSearch.GetOffer;

public class TravelistGetOfferRequestDTOModel
{
    public string request_id { get; set; }
}
