/*
 * Parameterless query for a client user's own chat list, answered with a single support entry.
 */
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUserChats.Queries
{
    public class GetClientUserChatsListQuery : IRequest<SysResult<List<ClientUserChatsDTOModel>>>
    {
    }
}
