/*
 * MediatR command that carries the edited data for updating one client user record.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Identities;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUsers.Commands;

public class UpdateClientUsersCommnad: IRequest<SysResult>
{
    public UsersDTOModel viewModel { get; set; }
}
