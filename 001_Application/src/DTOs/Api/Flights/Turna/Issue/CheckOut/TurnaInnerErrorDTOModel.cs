/*
 * One nested error entry with a name, message and type, and a ShowDetails that is a plain bool, so
 * an unset value reads as false.
 */
using System;

namespace Application.DTOs.Api.Flights.Turna.Issue.CheckOut
{
    public class TurnaInnerErrorDTOModel
    {
        public string? Name { get; set; }
        public string? Message { get; set; }
        public string? Type { get; set; }
        public bool ShowDetails { get; set; }
    }
}
