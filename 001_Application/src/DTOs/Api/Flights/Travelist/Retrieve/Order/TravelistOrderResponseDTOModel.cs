/*
 * Order response envelope: nullable code and status, name, message, and a data block with the full
 * order.
 */
namespace Application.DTOs.Api.Flights.Travelist.Retrieve.Order;

public class TravelistOrderResponseDTOModel
{
    public int? code { get; set; }
    public int? status { get; set; }
    public string name { get; set; }
    public string message { get; set; }
    public TravelistOrderResponse_DataDTOModel data { get; set; }
}
