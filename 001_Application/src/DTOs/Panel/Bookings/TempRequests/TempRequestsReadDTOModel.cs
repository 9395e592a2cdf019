/*
 * A flat row view of a temp request: hash id, client, action type, provider, request time as text,
 * trip type, route, marketing airline, passenger count, net and total prices each with its own
 * currency text, reference and status name.
 */
namespace Application.DTOs.Panel.Bookings.TempRequests
{
    public class TempRequestsReadDTOModel
    {
        public int Id { get; set; }
        public string? HashId { get; set; }
        public string? ClientName { get; set; }
        public string? ActionType { get; set; }
        public string? ProviderName { get; set; }
        public string RequestDateTime { get; set; } = null!;
        public string? TripType { get; set; }
        public string? Route { get; set; }
        public string? MarketingAirline { get; set; }
        public int PassengerCount { get; set; }
        /// <summary>
        /// Net and total prices each carry their own currency string, so they need not share a
        /// currency.
        /// </summary>
        public decimal NetTotalPriceRef { get; set; }
        public string? NetTotalPriceRefCurrency { get; set; }
        public decimal TotalPrice { get; set; }
        public string? TotalPriceCurrency { get; set; }
        public string? Reference { get; set; }
        public string? RequestStatusTypeName { get; set; } = null!;
    }
}
