/*
 * Offer-list response: string status, name, message, a decimal? price range, an echoed search
 * request and the list of products. Unlike the sibling envelopes, status here is a string, and
 * min_price/max_price are decimal? rather than the int used in TravelistGetOfferBaseDTOModel.
 */
using Application.DTOs.Api.Flights.Travelist.Shared;

namespace Application.DTOs.Api.Flights.Travelist.FlightSearch.GetOffer;

public class TravelistGetOfferResponseDTOModel
{
    public string name { get; set; }
    public int? code { get; set; }
    public string status { get; set; }
    public string message { get; set; }
    public decimal? min_price { get; set; }
    public decimal? max_price { get; set; }
    public int? dir_number { get; set; }
    public int? count { get; set; }
    public TravelistResponsedRequestDTOModel request { get; set; }
    public List<TravelistProductDTOModel> data { get; set; }
}
