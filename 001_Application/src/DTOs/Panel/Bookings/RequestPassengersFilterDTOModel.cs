/*
 * Holds search criteria for the passenger request list, covering request and flight date ranges,
 * route, airline, references, contact details and passport data. Reference-type criteria are
 * nullable so they can be left out. TripType and CharterType are non-nullable ints, so they arrive
 * as 0 when not given.
 */
namespace Application.DTOs.Panel.Bookings
{
    public class RequestPassengersFilterDTOModel
    {
        public int? ID { get; set; }

        public List<int>? ProviderIds { get; set; }
        public List<int>? ClientIds { get; set; }
        public List<int>? RequestStatusTypeIds { get; set; }

        public int TripType { get; set; }
        /// <summary>
        /// The date bounds are strings, and their format is not checked here.
        /// </summary>
        public string? RequestDateFrom { get; set; }
        public string? RequestDateTo { get; set; }
        public string? FlightDateFrom { get; set; }
        public string? FlightDateTo { get; set; }
        public string? FlightNumber { get; set; }
        public string? Origin { get; set; }
        public string? Destination { get; set; }
        public string? Airline { get; set; }
        public string? Reference { get; set; }
        public string? TicketNo { get; set; }
        public int CharterType { get; set; }
        public string? MobNo { get; set; }
        public string? Email { get; set; }
        public string? FirstName { get; set; }
        public string? LastName { get; set; }
        public string? PlaceOfBirth { get; set; }
        public string? PassportNumber { get; set; }
    }
}
