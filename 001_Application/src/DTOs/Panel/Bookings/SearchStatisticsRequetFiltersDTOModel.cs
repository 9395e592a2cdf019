/*
 * Holds date and time bounds as strings, plus provider and client id lists, for search statistics.
 * The lists start null unless set.
 */
namespace Application.DTOs.Panel.Bookings
{
    public class SearchStatisticsRequetFiltersDTOModel
    {
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public string FromTime { get; set; }
        public string ToTime { get; set; }
        public List<int> ProviderIds { get; set; }
        public List<int> ClientIds { get; set; }
    }
}
