using Application.Contracts.Application.Identities.Panel;
using Application.Enums.Panel;
using Application.Enums.Shared;

namespace Api.Identities;

/// <summary>
/// The Api's side of the Panel user context for the Panel handlers it sends (the client credit):
/// no Panel user signs in here, so times are UTC and Gregorian.
/// </summary>
public class SystemUserContext : ICurrentUserContext
{
    public UserGroup GetUserGroup() => throw new InvalidOperationException("No Panel user in the Api");
    public int GetUserId() => throw new InvalidOperationException("No Panel user in the Api");
    public string GetUsername() => null;
    public Language GetLanguage() => Language.English;
    public LanguageDirection GetLanguageDirection() => LanguageDirection.LTR;
    public string GetTimeZone() => "UTC";
    public CalendarType GetCalendarType() => CalendarType.Gregorian;
}
