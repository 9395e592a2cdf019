/*
 * MediatR request answered with a user's UsersDTOModel wrapped in SysResult; it carries an id, an
 * optional user name and a GetUserRequestFindBy value.
 */
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;

using MediatR;

namespace Application.UseCases.Panel.Identities.Users.Queries
{
    public class GetUsersQuery : IRequest<SysResult<UsersDTOModel>>
    {
        public int UserId { get; set; }
        public string? UserName { get; set; }
        public GetUserRequestFindBy FindBy { get; set; }
    }
}
