/*
 * Contract that answers yes or no for one client user permission.
 */
using Application.Enums.Panel;

namespace Application.Contracts.Application.Identities.Panel
{
    public interface ICheckClientUserPermission
    {
        public bool HasPermission(ClientUserPermission permission);
    }
}
