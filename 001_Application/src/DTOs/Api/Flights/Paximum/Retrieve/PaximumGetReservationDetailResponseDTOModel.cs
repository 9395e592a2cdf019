/*
 * Top-level reservation-detail response, pairing a header (success flag and messages) with the
 * body that holds the reservation.
 */
namespace Application.DTOs.Api.Flights.Paximum.Retrieve;

public class PaximumGetReservationDetailResponseDTOModel
{
    public PaximumHeaderDTOModel Header { set; get; } = null!;
    public PaximumBodyDTOModel Body { set; get; } = null!;
}
