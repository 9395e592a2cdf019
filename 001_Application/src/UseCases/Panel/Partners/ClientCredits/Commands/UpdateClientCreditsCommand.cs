/*
 * Command to edit one client credit; the handler finds it by viewModel.Id and refuses system-added
 * entries unless the flag is true.
 */
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;

using MediatR;

namespace Application.UseCases.Panel.Partners.ClientCredits.Commands
{
    public class UpdateClientCreditsCommand : IRequest<SysResult>
    {
        public ClientCreditsDTOModel viewModel { get; set; } = null!;
        public bool IsAbleToUpdateAddedBySystemCredit { get; set; }
        public int CurrentUserId { get; set; }
    }
}
