/*
 * A shared envelope around any charter API result. It carries a request id, a success flag,
 * messages, a response timestamp and an execution time. Result is nullable, so a response can
 * carry only messages and no result.
 */
using System.Text.Json.Serialization;

namespace Application.DTOs.Api.Flights.Charter.Shared
{
    /// <summary>
    /// T must be a reference type, so a result that is a value type needs a wrapper class.
    /// </summary>
    public class CharterBaseResonseDTOModel<T> where T : class
    {
        #region DTO Properties
        public Guid RequestId { get; set; }
        public bool Success { get; set; }
        public List<CharterResponseMessageDTOModel> Messages { get; set; }
        public DateTime ResponseTimestamp { get; set; }
        /// <summary>
        /// A long with no unit stated here.
        /// </summary>
        public long ExecutionTime { get; set; }
        public T? Result { get; set; }
        #endregion
    }
    public class CharterResponseMessageDTOModel
    {
        #region DTO Properties
        public string Type { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
        public string Detail { get; set; }
        /// <summary>
        /// With System.Text.Json this flag is skipped both when writing and when reading, so it can
        /// only be set in code.
        /// </summary>
        [JsonIgnore]
        public bool IsShowInEndpointResponse { get; set; }
        #endregion
    }
}
