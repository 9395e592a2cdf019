/*
 * Holds only the agency reservation number, non-nullable here.
 */
namespace Application.DTOs.Api.Flights.Paximum.Issue
{
    public class PaximumReservationInfoDTOModel
    {
        public string AgencyReservationNumber { get; set; }
    }
}
