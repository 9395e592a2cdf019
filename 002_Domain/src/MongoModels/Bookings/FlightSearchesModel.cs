/*
 * Mongo document for one flight search: request legs and passenger counts, error code and message,
 * timing, and proposal data, with the proposal collection excluded from storage alongside a
 * byte-array field and a list of proposal reference strings.
 */
using Domain.MongoModels.Base;
using Domain.Models.Contracts;
using MongoDB.Bson.Serialization.Attributes;

namespace Domain.MongoModels.Bookings
{
    public class FlightSearchesModel : MongoIdentifierModel, IMongoEntity
    {

        public int ClientId { get; set; }
        public int ReqRouteCount { get; set; } = 1;
        public string? OriginCode1 { get; set; } /* IATA Code */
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
        /// <summary>
        /// Error fields are nullable; a search with no error leaves both null.
        /// </summary>
        public string? ErrorCode { get; set; }
        public string? ErrorMessage { get; set; }
        public long ExecTime { get; set; } = 0;

        /// <summary>
        /// BsonIgnore keeps this collection out of the Mongo document, so after a load it stays
        /// null unless code fills it.
        /// </summary>
        [BsonIgnore]
        public ICollection<FlightSearchProposalsModel>? FlightSearchProposals { get; set; }

        public byte[]? CompressedFlightSearchProposals { get; set; }

        public List<string>? FlightSearchProposalReferences { get; set; }

        public List<FlightSearchProviderDataModel>? FlightSearchProvidersData { get; set; }
        public DateTime RegDateTime { get; set; }
    }
}
