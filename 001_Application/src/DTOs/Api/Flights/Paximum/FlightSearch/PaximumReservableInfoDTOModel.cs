/*
 * Whether an offer is reservable, and an optional option date.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumReservableInfoDTOModel
    {
        public bool Reservable { get; set; }
        public DateTime? OptionDate { get; set; }
    }
}
