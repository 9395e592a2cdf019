/*
 * Availability request carrying the buy_id of one offer result.
 */
namespace Application.DTOs.Api.Flights.Asialuxe.Reserve.CheckAvailability.Request;

public class AsialuxeCheckAvailabilityRequestDTOModel
{
    public string buy_id { get; set; }
}
