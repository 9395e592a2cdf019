/*
 * One nested error entry. Here ShowDetails is a nullable bool, so an unset value stays null
 * instead of reading as false.
 */
using System;

namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaInnerErrorDTOModel
    {
        public string? Name { get; set; }
        public string? Message { get; set; }
        public string? Type { get; set; }
        public bool? ShowDetails { get; set; }
    }
}
