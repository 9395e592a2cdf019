/*
 * One nested error with name, message, type and an optional show-details flag.
 */
using System;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaInnerErrorDTOModel
    {
        public string Name { get; set; }
        public string Message { get; set; }
        public string Type { get; set; }
        public bool? ShowDetails { get; set; }
    }
}
