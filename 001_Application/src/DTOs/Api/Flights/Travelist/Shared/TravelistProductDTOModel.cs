/*
 * A purchasable itinerary: buy_id, provider and product ids, a decimal? price with its currency,
 * summary times, airline and flight number, and the offers list.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Travelist.Shared;

public class TravelistProductDTOModel
{
    public string buy_id { get; set; }
    public string debug { get; set; }
    public string provider { get; set; }
    public int? provider_id { get; set; }
    public int? product_id { get; set; }
    public int? duration_minutes { get; set; }
    public decimal? price { get; set; }
    public string currency { get; set; }
    /// <summary>
    /// The dir_number_1_ prefixed fields sit on the product itself, beside the offers list, which
    /// also carries stops and baggage for each offer.
    /// </summary>
    public int? dir_number_1_stops { get; set; }
    public string dir_number_1_baggage { get; set; }
    public bool? dir_number_1_baggage_status { get; set; }
    public bool? buy_bag_status { get; set; }
    public bool? tariff_status { get; set; }
    public string departure_time { get; set; }
    public string arrival_time { get; set; }
    public string airline_name { get; set; }
    public string airline_code { get; set; }
    public string flight_number { get; set; }
    public List<TravelistOfferDTOModel> offers { get; set; }
}
