/*
 * Models the offer-results response: the base error and message, then data with search status,
 * pending flag, currencies, passenger counts, cabin, directions and a list of results. Each result
 * is one fare identified by buy_id, with price, airline, baggage and extra-service fields and its
 * segments.
 */
using Application.DTOs.Api.Flights.Asialuxe.Shared;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Asialuxe.FlightSearch.GetOffer.Response;

public class AsialuxeGetOfferResponseDTOModel : AsialuxeBaseResponseDTOModel
{
    public AsialuxeGetOfferResponse_DataDTOModel data { get; set; }
}

public class AsialuxeGetOfferResponse_DataDTOModel
{
    public string search_status { get; set; }
    /// <summary>
    /// Defaults to false, which is also bool's default, so a missing field reads as not pending.
    /// </summary>
    public bool pending { get; set; } = false;
    public string currency { get; set; }
    public string ex_currency { get; set; }
    public int adult { get; set; }
    public int child { get; set; }
    public int infant { get; set; }
    public string cabin { get; set; }
    public int rebook { get; set; }
    public List<AsialuxeDirectionsDTOModel> directions { get; set; }
    public List<string> airlines { get; set; }
    public bool is_tour { get; set; }
    public List<AsialuxeGetOfferResultsDTOModel> results { get; set; }
    public string org { get; set; }
    public AsialuxeLoadingDTOModel loading { get; set; }
}

public class AsialuxeGetOfferResultsDTOModel
{
    public string buy_id { get; set; }
    public string source { get; set; }
    public int rebook { get; set; }
    public string tariff { get; set; }
    public bool is_baggage { get; set; }
    public string airline_code { get; set; }
    public string airline_name { get; set; }
    public int? duration { get; set; }
    public int source_id { get; set; }
    public decimal price { get; set; }
    public string currency { get; set; }
    public bool tariff_status { get; set; }
    /// <summary>
    /// JsonProperty ties the JSON key set_tariff_status to this capitalised property name.
    /// </summary>
    [JsonProperty("set_tariff_status")]
    public bool Set_tariff_status { get; set; }
    public int select_baggage { get; set; }
    public int select_meal { get; set; }
    public int select_seat { get; set; }
    /// <summary>
    /// A list of segment lists; each inner list is one group of AsialuxeSegmentsDTOModel legs.
    /// </summary>
    public List<List<AsialuxeSegmentsDTOModel>> offers { get; set; }
}
