/*
 * The pay response adds nothing to the base error and message; its data class is empty and
 * internal.
 */
using Application.DTOs.Api.Flights.Asialuxe.Shared;

namespace Application.DTOs.Api.Flights.Asialuxe.Issue.PayFlight.Response;

public class AsialuxePayFlightResponseDTOModel : AsialuxeBaseResponseDTOModel
{
}

internal class AsialuxePayFlightResponse_DataDTOModel
{
}
