/*
 * Mongo search-history document: client, up to two legs in numbered field slots, passenger counts,
 * total time, registration time and a per-provider summary list.
 */
using Domain.MongoModels.Base;
using Domain.Models.Contracts;

namespace Domain.MongoModels.Bookings
{
    public class FlightSearcheHistoriesModel : MongoIdentifierModel, IMongoEntity
    {
        public int ClientId { get; set; }
        /// <summary>
        /// Defaults describe a single-leg search for one adult with no children or infants, leaving
        /// the slot-2 fields null.
        /// </summary>
        public int ReqRouteCount { get; set; } = 1;
        public string? OriginCode1 { get; set; } /* IATA Code */
        /// <summary>
        /// Each IsCity flag is nullable and pairs with the code just above it.
        /// </summary>
        public bool? OriginCode1IsCity { get; set; }
        public string? DestinationCode1 { get; set; } /* IATA Code */
        public bool? DestinationCode1IsCity { get; set; }
        public DateTime? DepartureDate1 { get; set; }
        public string? OriginCode2 { get; set; } /* IATA Code */
        public bool? OriginCode2IsCity { get; set; }
        public string? DestinationCode2 { get; set; } /* IATA Code */
        public bool? DestinationCode2IsCity { get; set; }
        public DateTime? DepartureDate2 { get; set; }
        public int AdultCount { get; set; } = 1;
        public int ChildCount { get; set; } = 0;
        public int InfantCount { get; set; } = 0;
        public long ExecTime { get; set; } = 0;
        public DateTime RegDateTime { get; set; }

        public List<FlightSearchHistoryProvidersDataModel>? FlightSearchProvidersData { get; set; }
    }
}
