/*
 * Validation result: a validity flag plus an optional flight error code.
 */
using Application.Enums.Api;

namespace Application.DTOs.Api.Flights.System.Shared;

public class FlightValidateStatusDTOModel
{
    public bool IsValid { get; set; }
    public FlightErrorCode? FlightErrorCode { get; set; }
}
