using Application.Contracts.Application.Identities.Panel;
using Application.Enums.Panel;
using Application.UseCases.Panel.Identities.ClientUserPermissions.Queries;
using Application.UseCases.Panel.Identities.SystemUserPermissions.Queries;
using Application.UseCases.Panel.Identities.Users.Queries;
using MediatR;
using Microsoft.Extensions.Caching.Memory;

namespace Panel.Infrastracture.Identities
{
    /// <summary>
    /// Keeps each user's allowed permission ids and active flag in the memory cache until cleared.
    /// </summary>
    public class UserPermissionsMemoryCache : IUserPermissionsMemoryCache
    {
        private readonly IMemoryCache _memoryCache;
        private readonly IMediator _mediator;

        public UserPermissionsMemoryCache(IMemoryCache memoryCache, IMediator mediator)
        {
            _memoryCache = memoryCache;
            _mediator = mediator;
        }

        public void ClearPermissions(int userId) => _memoryCache.Remove($"UserPermissions_{userId}");

        public async Task<List<int>> GetPermissions(int currentUserId, UserGroup userGroup)
        {
            return await _memoryCache.GetOrCreateAsync($"UserPermissions_{currentUserId}", async _ =>
            {
                var permissions = userGroup == UserGroup.ClientUser
                    ? (await _mediator.Send(new GetClientUserPermissionsListRequest { ClientUserId = currentUserId })).Value
                    : (await _mediator.Send(new GetSystemUserPermissionsListRequest { SystemUserId = currentUserId })).Value;
                return permissions.Where(c => c.IsActive == ActiveStatus.Active).Select(c => c.PermissionId).ToList();
            });
        }

        public async Task<bool> GetUserActiveStatus(int currentUserId)
        {
            return await _memoryCache.GetOrCreateAsync($"UserActiveStatus_{currentUserId}",
                _ => _mediator.Send(new GetUserActiveStatusQuery { UserId = currentUserId }));
        }

        public void ClearUserActiveStatus(int userId) => _memoryCache.Remove($"UserActiveStatus_{userId}");
    }
}
