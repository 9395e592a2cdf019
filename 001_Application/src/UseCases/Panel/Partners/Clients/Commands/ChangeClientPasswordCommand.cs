/*
 * MediatR command that pairs a ChangePasswordDTOModel with the id of the user making the change,
 * answered with a SysResult.
 */
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Partners.Clients.Commands
{
    public class ChangeClientPasswordCommand : IRequest<SysResult>
    {
        public ChangePasswordDTOModel viewModel { get; set; }
        public int CurrentUserId { get; set; }
    }
}
