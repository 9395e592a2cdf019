/*
 * Wraps the single Reservable flag of a reservation.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumReservableInfoDTOModel
{
    public bool Reservable { set; get; }
}
