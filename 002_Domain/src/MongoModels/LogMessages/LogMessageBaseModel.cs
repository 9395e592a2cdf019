/*
 * Abstract base for log messages with time, source and action; the Bson attributes store all three
 * as strings, so the enums appear by name.
 */
using Domain.Enums;
using MongoDB.Bson.Serialization.Attributes;

namespace Domain.MongoModels.LogMessages
{
    public abstract class LogMessageBaseModel
    {
        [BsonRepresentation(MongoDB.Bson.BsonType.String)]
        public DateTime LogDateTime { get; set; }

        [BsonRepresentation(MongoDB.Bson.BsonType.String)]
        public LogSourceType LogSourceType { get; set; }

        [BsonRepresentation(MongoDB.Bson.BsonType.String)]
        public LogActionType LogActionType { get; set; }
    }
}
