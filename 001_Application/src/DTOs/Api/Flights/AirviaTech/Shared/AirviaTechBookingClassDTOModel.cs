/*
 * Booking class code and cabin; nullable freeSeat separates an unknown count from zero.
 */
namespace Application.DTOs.Api.Flights.AirviaTech.Shared;

public class AirviaTechBookingClassDTOModel
{
    public string code { get; set; }
    public int? freeSeat { get; set; }
    public string cabinType { get; set; }
}
