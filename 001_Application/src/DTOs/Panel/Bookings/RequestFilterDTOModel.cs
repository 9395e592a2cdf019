/*
 * Holds filter criteria for a request list. The nullable fields and lists can be left null, but
 * TripType is a non-nullable int that arrives as 0 when not set. The dates are plain strings and
 * are not parsed here.
 */
namespace Application.DTOs.Panel.Bookings
{
    public class RequestFilterDTOModel
    {
        public int? ID { get; set; }
        public List<int>? ProviderIds { get; set; }
        public List<int>? ClientIds { get; set; }
        public List<int>? RequestStatusTypeIds { get; set; }
        public int TripType { get; set; }
        public string? FromDate { get; set; }
        public string? ToDate { get; set; }
        public string? Route { get; set; }
        public string? Airline { get; set; }
        public string? Reference { get; set; }
        public string? TicketNo { get; set; }
    }
}
