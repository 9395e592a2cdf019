/*
 * Parameterless MediatR request whose handler answers with an untyped SysResult.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.Users.Queries
{
    public class GetUsersListQuery : IRequest<SysResult>
    {
    }
}
