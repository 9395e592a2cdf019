/*
 * Command to add one credit entry for a client; its handler stores the entry with a signed amount
 * and returns the new row's id.
 */
using Application.DTOs.Panel.Partners;
using Application.Enums.Panel;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Partners.ClientCredits.Commands
{
    public class CreateClientCreditsCommand : IRequest<SysResult<int>>
    {
        public ClientCreditsDTOModel ClientCredit { get; set; } = null!;
		/// <summary>
		/// Any value other than Manual makes the handler flag the new entry as added by the system.
		/// </summary>
		public ClientCreditTypes ClientCreditType { get; set; }
		public int? CurrentUserId { get; set; }
    }
}
