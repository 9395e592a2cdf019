/*
 * Command that changes the language of the current user by its id.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.Users.Commands
{
    public class ChangeCurrentUserLanguageCommand : IRequest<SysResult>
    {
        public int LanguageId { get; set; }
    }
}
