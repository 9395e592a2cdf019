/*
 * Log entry for a system issue on a reservation, with client and provider ids and request and
 * response bodies as text.
 */
namespace Domain.MongoModels.LogMessages
{
    public class SystemIssueLogMessageModel: LogMessageBaseModel
    {
        public int ClientId { get; set; }
        public int ProviderId { get; set; }
        public string ReservationId { get; set; }

        public string? SystemRequestBody { get; set; }
        public string? SystemResponseBody { get; set; }
    }
}
