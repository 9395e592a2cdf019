/*
 * Logged search request body, holding its list of requested legs.
 */
namespace Domain.MongoModels.Logs
{
    public class FlightSearchPostedBodyModel
    {
        public List<FlightSearchOriginDestinationModel> OriginDestinations { get; set; }
    }
}
