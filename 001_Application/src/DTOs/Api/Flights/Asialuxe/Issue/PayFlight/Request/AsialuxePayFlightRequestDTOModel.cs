/*
 * Pay request carrying only an integer order_id for the order.
 */
namespace Application.DTOs.Api.Flights.Asialuxe.Issue.PayFlight.Request;

public class AsialuxePayFlightRequestDTOModel
{
    public int order_id { get; set; }
}
