/*
 * Retrieve request carrying only a reservation id string.
 */
namespace Application.DTOs.Api.Flights.System.Retrieve.Request;

public class SystemCallRetrieveRequestDTOModel
{
    public string ReservationID { get; set; }
}
