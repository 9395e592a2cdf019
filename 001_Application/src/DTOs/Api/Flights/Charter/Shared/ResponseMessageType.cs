
/*
 * Severity of a response message; it has no explicit values, so Info is 0.
 */
namespace Application.DTOs.Api.Flights.Charter.Shared;

public enum ResponseMessageType
{
    Info,
    Error,
    Warning
}
