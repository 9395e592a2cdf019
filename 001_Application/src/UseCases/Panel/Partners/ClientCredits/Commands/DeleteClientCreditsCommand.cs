/*
 * Command to delete one client credit by id; its flags choose an inner ReadCommitted transaction
 * and allow removing system-added credits.
 */
using Application.DTOs.Panel.Base;

using MediatR;

using Application.Objects.Panel;

namespace Application.UseCases.Panel.Partners.ClientCredits.Commands
{
    public class DeleteClientCreditsCommand : IRequest<SysResult>
    {
        public bool IncludeInnerTransaction { get; set; } = false;
        public bool IsAbleToDeleteAddedBySystemCredit { get; set; } = false;
        public IntegerIdentifierDTOModel Request { get; set; } = null!;
    }
}
