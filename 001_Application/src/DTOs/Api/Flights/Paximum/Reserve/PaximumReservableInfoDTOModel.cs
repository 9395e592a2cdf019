/*
 * Reservable flag only, without the search-side option date.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumReservableInfoDTOModel
    {
        public bool Reservable { get; set; }
    }
}
