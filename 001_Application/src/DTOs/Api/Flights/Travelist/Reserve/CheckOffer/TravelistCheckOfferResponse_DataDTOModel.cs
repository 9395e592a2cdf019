/*
 * Check-offer result: buy_id, a nullable ticket flag, reservation_id, a long? expire, the echoed
 * search request and the single product being checked.
 */
using Application.DTOs.Api.Flights.Travelist.Shared;

namespace Application.DTOs.Api.Flights.Travelist.Reserve.CheckOffer;

public class TravelistCheckOfferResponse_DataDTOModel
{
    public string buy_id { get; set; }
    public bool? ticket { get; set; }
    public string reservation_id { get; set; }
    public long? expire { get; set; }
    public TravelistResponsedRequestDTOModel request { get; set; }
    public TravelistProductDTOModel product { get; set; }
}
