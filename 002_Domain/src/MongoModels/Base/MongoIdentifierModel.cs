/*
 * Base for Mongo documents; BsonId maps Id to the document's _id key.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Domain.MongoModels.Base
{
    public class MongoIdentifierModel
    {
        [BsonId]
        public ObjectId Id { get; set; }
    }
}
