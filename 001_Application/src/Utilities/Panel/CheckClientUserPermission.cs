/*
 * Decides whether the current user may perform a client-user action. Users outside the ClientUser
 * group are always allowed; client users are checked against their cached permission ids.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Common;
using Application.Enums.Panel;

namespace Application.Utilities.Panel
{
    public class CheckClientUserPermission:IScoped, ICheckClientUserPermission
    {
        private readonly ICurrentUserContext _currentUserContext;
        private readonly IUserPermissionsMemoryCache _userPermissionsMemoryCache;
        public CheckClientUserPermission(ICurrentUserContext currentUserContext,IUserPermissionsMemoryCache userPermissionsMemoryCache)
        {
            _currentUserContext = currentUserContext;
            _userPermissionsMemoryCache = userPermissionsMemoryCache;
        }
        public bool HasPermission(ClientUserPermission permission)
        {
            if(_currentUserContext.GetUserGroup() != UserGroup.ClientUser)
                return true;
            
            // This blocks on the async cache lookup through .Result. It passes when any cached id
            // equals the permission's integer value.
            return _userPermissionsMemoryCache.GetPermissions(_currentUserContext.GetUserId(), _currentUserContext.GetUserGroup()).Result.Any(c=>c==(int)permission);
        }
    }
}
