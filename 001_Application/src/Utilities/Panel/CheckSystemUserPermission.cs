/*
 * Decides whether the current user holds a given panel permission. Users outside the Supporter
 * group pass every check. Supporters are checked against the permission ids cached for their user
 * id and group.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Common;
using Application.Enums.Panel;

namespace Application.Utilities.Panel;

public class CheckSystemUserPermission : ICheckSystemUserPermission, IScoped
{
    private readonly ICurrentUserContext _currentUserContext;
    private readonly IUserPermissionsMemoryCache _userPermissionsMemoryCache;

    public CheckSystemUserPermission(ICurrentUserContext currentUserContext, IUserPermissionsMemoryCache userPermissionsMemoryCache)
    {
        _currentUserContext = currentUserContext;
        _userPermissionsMemoryCache = userPermissionsMemoryCache;
    }

    public bool HasPermission(SystemUserPermission permission)
    {
        if (_currentUserContext.GetUserGroup() != UserGroup.Supporter)
        {
            return true;
        }

        // .Result blocks on the cache lookup so that HasPermission can stay synchronous. The check
        // compares each cached id with the enum's int value.
        return _userPermissionsMemoryCache
            .GetPermissions(_currentUserContext.GetUserId(), _currentUserContext.GetUserGroup()).Result
            .Any(c => c == (int)permission);
    }
}
