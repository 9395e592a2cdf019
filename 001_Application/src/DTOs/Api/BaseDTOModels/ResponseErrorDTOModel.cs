/*
 * Error payload for API responses: status, code, message, trace id and timestamp.
 */
using System;

namespace Application.DTOs.Api.BaseDTOModels
{
    public class ResponseErrorDTOModel
    {
        /// <summary>
        /// Defaults to false, so a new instance reports failure until the flag is set.
        /// </summary>
        public bool Successful { get; set; } = false;
        public string Status { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        public string TraceId { get; set; }
        public DateTime ResponseTimestamp { get; set; }
    }
}
