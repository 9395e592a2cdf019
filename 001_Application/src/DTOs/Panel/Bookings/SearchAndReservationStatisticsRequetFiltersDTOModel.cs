/*
 * Holds filter input for search-and-reservation statistics: date and time bounds as strings, plus
 * id lists and origin and destination lists. The lists are non-nullable in annotation but are not
 * initialized, so they start null unless set.
 */
namespace Application.DTOs.Panel.Bookings
{
    public class SearchAndReservationStatisticsRequetFiltersDTOModel
    {
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string FromTime { get; set; }
        public string ToTime { get; set; }
        public List<int> ProviderIds { get; set; }
        public List<int> ClientIds { get; set; }
        public List<string> Origins { get; set; }
        public List<string> Destinations { get; set; }
    }
}
