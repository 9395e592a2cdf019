/*
 * Flat booking record returned inside the booking response: contact details, route and passenger
 * text, amounts in several currencies, provider and product ids, pnr and audit fields. Every
 * numeric field is nullable, so a key missing from the body leaves null rather than 0.
 */
namespace Application.DTOs.Api.Flights.Travelist.Issue.Book;

public class TravelistBookingResponse_DataDTOModel
{
    public int? user_id { get; set; }
    public int? from_id { get; set; }
    public string route { get; set; }
    public string pax { get; set; }
    public string phone { get; set; }
    public string email { get; set; }
    /// <summary>
    /// passengers is a single string here, while the order data keeps this string and adds a typed
    /// passengersAll list.
    /// </summary>
    public string passengers { get; set; }
    public string platform { get; set; }
    public int? status { get; set; }
    public int? status_pay { get; set; }
    public decimal? amount { get; set; }
    public string currency { get; set; }
    /// <summary>
    /// Verbatim identifier, because class is a C# keyword; the member's name is class.
    /// </summary>
    public string @class { get; set; }
    public string first_name { get; set; }
    public string last_name { get; set; }
    public int? provider_id { get; set; }
    public int? product_id { get; set; }
    public string pnr { get; set; }
    public int? book_id { get; set; }
    /// <summary>
    /// expire and the created_at, updated_at and deleted_at fields are long?, wider than the int?
    /// used for the ids.
    /// </summary>
    public long? expire { get; set; }
    public string date { get; set; }
    public string year { get; set; }
    public string month { get; set; }
    public string ip_address { get; set; }
    public string device { get; set; }
    public string iata { get; set; }
    public decimal? price_usd { get; set; }
    public decimal? price_uzs { get; set; }
    public int? agent_id { get; set; }
    public int? parent_id { get; set; }
    public long? created_at { get; set; }
    public long? updated_at { get; set; }
    public long? deleted_at { get; set; }
    public int? created_by { get; set; }
    public int? updated_by { get; set; }
    public int? deleted_by { get; set; }
    public int? id { get; set; }
    public int? message_id { get; set; }
}
