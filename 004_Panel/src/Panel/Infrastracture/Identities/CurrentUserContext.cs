using Application.Contracts.Application.Identities.Panel;
using Application.Enums.Attributes;
using Application.Enums.Panel;
using Application.Enums.Shared;
using Panel.Infrastracture.ClaimTypes;
using Panel.Infrastracture.Extentions;
using System.Globalization;
using System.Reflection;
using SecurityClaimTypes = System.Security.Claims.ClaimTypes;

namespace Panel.Infrastracture.Identities
{
    /// <summary>
    /// Reads the signed-in panel user from the claims that AccountController signs in with.
    /// </summary>
    public class CurrentUserContext : ICurrentUserContext
    {
        private readonly IHttpContextAccessor _httpContextAccessor;

        public CurrentUserContext(IHttpContextAccessor httpContextAccessor)
        {
            _httpContextAccessor = httpContextAccessor;
        }

        private string Find(string claimType) => _httpContextAccessor.HttpContext?.User.FindFirst(claimType)?.Value;

        public UserGroup GetUserGroup() => _httpContextAccessor.HttpContext.User.Claims.GetUserGroup();

        public int GetUserId() => int.Parse(Find(SecurityClaimTypes.Sid));

        public string GetUsername() => Find(SecurityClaimTypes.Name);

        public Language GetLanguage()
        {
            var languageId = Find(SecurityClaimTypes.UserData);
            if (languageId != null)
                return (Language)int.Parse(languageId);
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "fa" ? Language.Farsi : Language.English;
        }

        public LanguageDirection GetLanguageDirection() =>
            typeof(Language).GetField(GetLanguage().ToString()).GetCustomAttribute<LanguageDirectionAttribute>().LanguageDirection;

        public string GetTimeZone() => Find(SecurityClaimTypes.Locality);

        public CalendarType GetCalendarType() => (CalendarType)int.Parse(Find(CustomClaimTypes.CalendarType));
    }
}
