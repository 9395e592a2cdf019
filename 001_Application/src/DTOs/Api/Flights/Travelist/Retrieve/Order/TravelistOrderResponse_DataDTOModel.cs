/*
 * Full order record: every field of the booking response data, plus pnl, octo_uuid, fiscal_url and
 * notification_status, and three lists for services, transactions and passengersAll. Every numeric
 * field is nullable, so absent keys stay null. data, notification_status and the transactions
 * elements are typed object, so their contents arrive with no fixed shape and must be inspected at
 * runtime.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Travelist.Retrieve.Order;

public class TravelistOrderResponse_DataDTOModel
{
    public int? id { get; set; }
    public int? user_id { get; set; }
    public int? agent_id { get; set; }
    public decimal? amount { get; set; }
    public string currency { get; set; }
    public string @class { get; set; }
    public string pnr { get; set; }
    public string pnl { get; set; }
    public int? book_id { get; set; }
    public string email { get; set; }
    public string first_name { get; set; }
    public string last_name { get; set; }
    public string phone { get; set; }
    public int? status { get; set; }
    public int? status_pay { get; set; }
    public int? provider_id { get; set; }
    public int? product_id { get; set; }
    public int? parent_id { get; set; }
    public string month { get; set; }
    public string year { get; set; }
    public string date { get; set; }
    public long? expire { get; set; }
    public long? created_at { get; set; }
    public long? updated_at { get; set; }
    public long? deleted_at { get; set; }
    public int? created_by { get; set; }
    public int? updated_by { get; set; }
    public int? deleted_by { get; set; }
    /// <summary>
    /// Typed object, so callers must cast or inspect whatever the serializer produces here; no
    /// nested order structure is mapped.
    /// </summary>
    public object data { get; set; }
    public string route { get; set; }
    public int? from_id { get; set; }
    public string pax { get; set; }
    public string passengers { get; set; }
    public string platform { get; set; }
    public string ip_address { get; set; }
    public string device { get; set; }
    public object notification_status { get; set; }
    public string iata { get; set; }
    public decimal? price_usd { get; set; }
    public decimal? price_uzs { get; set; }
    public int? octo_uuid { get; set; }
    public string fiscal_url { get; set; }
    /// <summary>
    /// message_id is a string here but int? in the booking response data, so copying a value
    /// between the two needs a conversion.
    /// </summary>
    public string message_id { get; set; }
    public List<TravelistServiceDTOModel> services { get; set; }
    public List<object> transactions { get; set; }
    /// <summary>
    /// A typed passenger list, kept beside the flat passengers string above.
    /// </summary>
    public List<TravelistPassengersAllDTOModel> passengersAll { get; set; }
}
