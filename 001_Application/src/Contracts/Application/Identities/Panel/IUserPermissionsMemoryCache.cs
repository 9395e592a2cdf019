/*
 * Cache contract for a user's permission ids and active status, both read asynchronously per user.
 * Permissions are looked up by user id and group and returned as plain integer ids. Each Clear
 * method acts on one user's entry.
 */
using Application.Enums.Panel;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Identities.Panel
{
    public interface IUserPermissionsMemoryCache
    {
        public void ClearPermissions(int userId);
        public Task<List<int>> GetPermissions(int currentUserId, UserGroup userGroup);
        public Task<bool> GetUserActiveStatus(int currentUserId);
        public void ClearUserActiveStatus(int userId);
    }
}
