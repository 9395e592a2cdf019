/*
 * Order lookup request carrying an integer order_id.
 */
namespace Application.DTOs.Api.Flights.Asialuxe.Retrieve.FlightOrder.Request;

public class AsialuxeFlightOrderRequestDTOModel
{
    public int order_id { get; set; }
}
