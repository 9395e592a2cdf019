/*
 * Command carrying a change-password DTO for the current user, answered with a SysResult that has
 * no payload.
 */
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.Users.Commands
{
    public class ChangeCurrentUserPasswordCommand : IRequest<SysResult>
    {
        public CurrentUserChangePasswordDTOModel viewModel { get; set; }
    }
}
