/*
 * Command carrying a user DTO whose Id selects the stored record that the handler overwrites.
 */
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.Users.Commands
{
    public class UpdateUsersCommnad : IRequest<SysResult>
    {
        public UsersDTOModel viewModel { get; set; }
    }
}
