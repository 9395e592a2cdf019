/*
 * Names the client user whose chat messages to list; the handler ignores it for client-user
 * callers.
 */
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUserChatDetails.Queries
{
    public class GetClientUserChatDetailsListRequest : IRequest<Objects.Panel.SysResult>
    {
        public int ClientUserId { get; set; }
    }
}
