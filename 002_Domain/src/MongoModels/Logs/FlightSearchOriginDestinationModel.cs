/*
 * One requested leg as logged: origin and destination codes, each with a nullable city flag, and
 * an optional departure date.
 */
namespace Domain.MongoModels.Logs
{
    public class FlightSearchOriginDestinationModel
    {
        public string? Origin { get; set; } /* IATA Code */
        public bool? OriginIsCity { get; set; }
        public string? Destination { get; set; } /* IATA Code */
        public bool? DestinationIsCity { get; set; }
        public DateTime? DepartureDate { get; set; }
    }
}
