/*
 * Command listing the integer ids of users to delete, each one wrapped in an identifier DTO.
 */
using Application.DTOs.Panel.Base;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.Users.Commands
{
    public class DeleteUsersCommand : IRequest<SysResult>
    {
        public List<IntegerIdentifierDTOModel> Request { get; set; }
    }
}
