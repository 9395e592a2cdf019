/*
 * Request carrying the system user id whose disallowed permission ids are to be listed.
 */
using MediatR;
using System.Collections.Generic;

namespace Application.UseCases.Panel.Identities.SystemUserDisallowPermissions.Queries
{
    public class GetSystemUserDisallowPermissionsListRequest : IRequest<List<int>>
    {
        public int SystemUserId { get; set; }
    }
}
