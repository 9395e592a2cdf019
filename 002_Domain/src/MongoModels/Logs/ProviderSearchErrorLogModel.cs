/*
 * Mongo document pairing a logged search request body with the provider search error message
 * recorded for it.
 */
using Domain.MongoModels.Base;
using Domain.MongoModels.LogMessages;
using Domain.Models.Contracts;

namespace Domain.MongoModels.Logs
{
    public class ProviderSearchErrorLogModel: MongoIdentifierModel, IMongoEntity
    {
        public FlightSearchPostedBodyModel postedBody { get; set; }
        public ProviderSearchErrorLogMessageModel message { get; set; }
    }
}
