/*
 * Request for a reservation's details, identified only by an optional reservation number.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumGetReservationDetailRequestDTOModel
{
    public string? ReservationNumber { set; get; }
}
