/*
 * The order lookup response reuses the booking response's data type, so both calls share one
 * shape.
 */
using Application.DTOs.Api.Flights.Asialuxe.Issue.BookFlight.Response;
using Application.DTOs.Api.Flights.Asialuxe.Shared;

namespace Application.DTOs.Api.Flights.Asialuxe.Retrieve.FlightOrder.Response
{
    public class AsialuxeFlightOrderResponseDTOModel : AsialuxeBaseResponseDTOModel
    {
        public AsialuxeBookFlightResponse_DataDTOModel data { get; set; }
    }
}
