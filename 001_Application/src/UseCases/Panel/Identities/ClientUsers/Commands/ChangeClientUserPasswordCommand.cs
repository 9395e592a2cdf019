/*
 * MediatR command that carries the password change input and the id of the user making the change.
 */
using Application.Objects.Panel;
using Application.DTOs.Panel.Identities;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUsers.Commands;

public class ChangeClientUserPasswordCommand : IRequest<SysResult>
{
    public ChangePasswordDTOModel viewModel { get; set; }
    public int CurrentUserId { get; set; }

}  
