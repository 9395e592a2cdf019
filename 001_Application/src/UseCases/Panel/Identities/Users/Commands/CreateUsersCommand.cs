/*
 * Command for creating a user from an add-users DTO, with the issuing user's id alongside.
 */
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.Users.Commands
{
    public class CreateUsersCommand : IRequest<SysResult>
    {
        public AddUsersDTOModel viewModel { get; set; }
        public int CurrentUserId { get; set; }
    }
}
