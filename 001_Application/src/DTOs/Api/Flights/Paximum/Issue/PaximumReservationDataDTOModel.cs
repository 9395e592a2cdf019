/*
 * Commit-side reservation data holding only the reservation info.
 */
namespace Application.DTOs.Api.Flights.Paximum.Issue
{
    public class PaximumReservationDataDTOModel
    {
        public PaximumReservationInfoDTOModel ReservationInfo { get; set; }
    }
}
