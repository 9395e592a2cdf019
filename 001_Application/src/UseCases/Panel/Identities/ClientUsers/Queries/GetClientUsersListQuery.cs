/*
 * Query for the users of several clients, read in a ClientUsersReadMode and answered by an untyped
 * SysResult.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUsers.Queries
{
    public class GetClientUsersListQuery : IRequest<SysResult>
    {
        public List<int> ClientIds { get; set; }
        public ClientUsersReadMode ClientUsersReadMode { get; set; }
    }
}
