/*
 * Chooses error text by user group. Users outside the client group see the raw message. Client
 * users get the description of a parsed FlightErrorCode, or an empty string if the code fails to
 * parse.
 */
using Application.Enums.Api;
using Application.Enums.Panel;
using Application.Extentions.Shared;

namespace Application.Extentions.Api;

public static class RequestMessageAnalizor
{
    public static string AnalizeErrorMessage(UserGroup userGroup, string message, string code)
    {
        if (userGroup != UserGroup.ClientUser)
            return message;
        return Enum.TryParse<FlightErrorCode>(code, out var errorCode) ? errorCode.GetDescription() : string.Empty;
    }

    /// <summary>
    /// Returns the message unchanged; userGroup and code are ignored.
    /// </summary>
    public static string AnalizeEndUserMessage(UserGroup userGroup, string message, string code)
    {
        return message;
    }
}
