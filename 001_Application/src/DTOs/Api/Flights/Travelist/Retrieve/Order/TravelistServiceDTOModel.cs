/*
 * One service line of an order. Flight fields (departure and arrival city, code, date and time,
 * carrier, flight number, plane, baggage, food) and hotel fields (checkin, checkout, hotel_name,
 * room_name, room_number) sit together on this one class. A given entry can therefore leave the
 * fields of the other kind null. The audit fields mirror those on the order.
 */
namespace Application.DTOs.Api.Flights.Travelist.Retrieve.Order;

public class TravelistServiceDTOModel
{
    public int? id { get; set; }
    /// <summary>
    /// type is object, so its JSON value is not converted to a fixed type; callers must inspect it.
    /// </summary>
    public object type { get; set; }
    public string departure_city { get; set; }
    public string departure_code { get; set; }
    public string departure_date { get; set; }
    public string arrival_city { get; set; }
    public string arrival_code { get; set; }
    public string arrival_date { get; set; }
    public string booking_class { get; set; }
    public string tariff_name { get; set; }
    public string flight_number { get; set; }
    /// <summary>
    /// duration is a string here, unlike the int? duration on offers and segments.
    /// </summary>
    public string duration { get; set; }
    public string plane { get; set; }
    public string carrier_name { get; set; }
    public string carrier_code { get; set; }
    public string handbag { get; set; }
    public string baggage { get; set; }
    public string food { get; set; }
    public string route { get; set; }
    public string departure_time { get; set; }
    public string arrival_time { get; set; }
    public string checkin { get; set; }
    public string checkout { get; set; }
    public string hotel_name { get; set; }
    public string room_name { get; set; }
    public string room_number { get; set; }
    public string refundable { get; set; }
    /// <summary>
    /// order_id has the same int? type as the id of TravelistOrderResponse_DataDTOModel.
    /// </summary>
    public int? order_id { get; set; }
    public long? created_at { get; set; }
    public long? updated_at { get; set; }
    public long? deleted_at { get; set; }
    public int? created_by { get; set; }
    public int? updated_by { get; set; }
    public int? deleted_by { get; set; }
    public object data { get; set; }
}
