/*
 * MediatR request for one client user's denied permission ids, returned as a plain integer list.
 */
using MediatR;
namespace Application.UseCases.Panel.Identities.ClientUserDisallowPermissions.Queries
{
    public class GetClientUserDisallowPermissionsListRequest : IRequest<List<int>>
    {
        public int ClientUserId { get; set; }
    }
}
