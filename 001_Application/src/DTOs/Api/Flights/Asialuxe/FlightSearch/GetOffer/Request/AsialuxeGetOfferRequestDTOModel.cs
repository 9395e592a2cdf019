/*
 * Request body sending an offer_id like the one the search response returns.
 */
namespace Application.DTOs.Api.Flights.Asialuxe.FlightSearch.GetOffer.Request;


public class AsialuxeGetOfferRequestDTOModel
{
    public string offer_id { get; set; }
}
