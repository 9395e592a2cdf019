/*
 * Two states with implicit values: Successful is 0 and Error is 1.
 */
namespace Application.DTOs.Api.Flights.System.Authentication;

public enum AuthenticationStatusEnum
{
    Successful,
    Error
}
