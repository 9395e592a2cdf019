/*
 * Two holders of string constants. nameof yields the literal "FM401" as the code, which is paired
 * with a fixed description.
 */
using Application.Enums.Api;

namespace Application.DTOs.Api.Flights.System.Authentication;

public static class ApiErrorCodesEnum
{
    public const string InvalidAuthenticationUsernameOrPassword = nameof(FlightErrorCode.FM401);
}

public static class ApiErrorCodesDescription
{
    public const string InvalidAuthenticationUsernameOrPassword = "Authentication Failed";
}
