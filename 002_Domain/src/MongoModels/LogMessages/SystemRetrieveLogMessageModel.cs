/*
 * Retrieve log entry for a reservation, with client and provider ids and system request and
 * response bodies as text.
 */
namespace Domain.MongoModels.LogMessages
{
    public class SystemRetrieveLogMessageModel: LogMessageBaseModel
    {
        public int ClientId { get; set; }
        public int ProviderId { get; set; }
        public string ReservationId { get; set; }

        public string? SystemRequestBody { get; set; }
        public string? SystemResponseBody { get; set; }
    }
}
