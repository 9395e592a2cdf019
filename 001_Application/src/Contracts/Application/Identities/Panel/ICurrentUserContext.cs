/*
 * Contract that reads the panel user's identity and display settings: group, id, name, language
 * and its direction, time zone as a string, and calendar type.
 */
using Application.Enums.Panel;
using Application.Enums.Shared;

namespace Application.Contracts.Application.Identities.Panel
{
    public interface ICurrentUserContext
    {
        public UserGroup GetUserGroup();
        public int GetUserId();
        public string GetUsername();
        public Language GetLanguage();
        public LanguageDirection GetLanguageDirection();
        public string GetTimeZone();
        public CalendarType GetCalendarType();
    }
}
