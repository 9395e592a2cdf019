using Application.Enums.Panel;
using System.Security.Claims;

namespace Panel.Infrastracture.Extentions
{
    public static class ClaimsExtentions
    {
        public static UserGroup GetUserGroup(this IEnumerable<Claim> claims)
        {
            return (UserGroup)int.Parse(claims.First(c => c.Type == System.Security.Claims.ClaimTypes.GroupSid).Value);
        }
    }
}
