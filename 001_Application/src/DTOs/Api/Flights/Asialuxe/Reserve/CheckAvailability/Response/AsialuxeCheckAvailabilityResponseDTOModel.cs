/*
 * Availability response: data reports ticket, a reservation_id, expire and a nested data result.
 * The result mirrors AsialuxeGetOfferResultsDTOModel without buy_id, and its duration is a
 * non-nullable int.
 */
using Application.DTOs.Api.Flights.Asialuxe.Shared;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Asialuxe.Reserve.CheckAvailability.Response;

public class AsialuxeCheckAvailabilityResponseDTOModel : AsialuxeBaseResponseDTOModel
{
    public AsialuxeCheckAvailabilityResponse_DataDTOModel data { get; set; }
}

public class AsialuxeCheckAvailabilityResponse_DataDTOModel
{
    public bool ticket { get; set; }
    /// <summary>
    /// reservation_id has the same name as the field the book request sends.
    /// </summary>
    public string reservation_id { get; set; }
    public long expire { get; set; }
    /// <summary>
    /// This data sits inside the outer data, so callers reach the fare through response.data.data.
    /// </summary>
    public AsialuxeCheckAvailabilityResultDTOModel data { get; set; }
}

public class AsialuxeCheckAvailabilityResultDTOModel
{
    public string source { get; set; }
    public int rebook { get; set; }
    public string tariff { get; set; }
    public bool is_baggage { get; set; }
    public string airline_code { get; set; }
    public string airline_name { get; set; }
    public int duration { get; set; }
    public int source_id { get; set; }
    public decimal price { get; set; }
    public string currency { get; set; }
    public bool tariff_status { get; set; }
    /// <summary>
    /// JsonProperty pins the JSON key set_tariff_status to this capitalised property.
    /// </summary>
    [JsonProperty("set_tariff_status")]
    public bool Set_tariff_status { get; set; }
    public int select_baggage { get; set; }
    public int select_meal { get; set; }
    public int select_seat { get; set; }
    public List<List<AsialuxeSegmentsDTOModel>> offers { get; set; }
}
