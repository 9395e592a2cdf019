/*
 * Query for one user by UserId, answered with that user's UsersDTOModel inside a SysResult.
 */
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUsers.Queries
{
    public class GetClientUsersQuery : IRequest<SysResult<UsersDTOModel>>
    {
        public int UserId { get; set; }
    }
}
