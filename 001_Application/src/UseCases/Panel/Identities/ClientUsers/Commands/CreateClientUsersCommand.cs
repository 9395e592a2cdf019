/*
 * MediatR command that carries the new client user's data and the id of the user creating it.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Identities;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUsers.Commands;

public class CreateClientUsersCommand : IRequest<SysResult>
{
    public AddUsersDTOModel viewModel { get; set; }
    public int CurrentUserId { get; set; }
}
