/*
 * Search result body with search id, expiry, optional flight list and optional paging details.
 */
namespace Application.DTOs.Api.Flights.Paximum.FlightSearch
{
    public class PaximumBodyDTOModel
    {
        public string SearchId { get; set; }
        public DateTime? ExpiresOn { get; set; }
        public List<PaximumFlightDTOModel>? Flights { get; set; }
        public PaximumDetailDTOModel? Details { get; set; }
    }
}
