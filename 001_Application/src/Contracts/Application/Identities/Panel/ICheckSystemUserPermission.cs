/*
 * Yes-or-no permission check for system users, with their own permission set.
 */
using Application.Enums.Panel;

namespace Application.Contracts.Application.Identities.Panel
{
    public interface ICheckSystemUserPermission
    {
        public bool HasPermission(SystemUserPermission permission);
    }
}
