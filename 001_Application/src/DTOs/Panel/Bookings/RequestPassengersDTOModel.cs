/*
 * Represents one row of a request list that includes passenger contact details: provider and
 * client names, status, trip and flight data, reference fields and a passenger count. Most text
 * fields are nullable. The id fields, ReqRouteCount and PassengerCount are non-nullable ints that
 * default to 0.
 */
namespace Application.DTOs.Panel.Bookings
{
    public class RequestPassengersDTOModel
    {
        public int Id { get; set; }
        public int RequestId { get; set; }
        public string? ProviderName { get; set; }
        public string? ClientName { get; set; }
        public string? RequestStatusTypeName { get; set; }
        public int RequestStatusTypeId { get; set; }
        public int ReqRouteCount { get; set; }
        public string? TripType { get; set; }

        public string? RequestDateTime { get; set; }
        public string? FlightDateTime { get; set; }
        public string? IssueReference { get; set; }

        public string? Route { get; set; }
        public string? OriginCode { get; set; }
        public string? DestinationCode { get; set; }
        public string? MarketingAirline { get; set; }
        public string? Reference { get; set; }
        public string? IsCharterName { get; set; }
        public string? MobNo { get; set; }
        public string? Email { get; set; }
        public int PassengerCount { get; set; }
    }
}
