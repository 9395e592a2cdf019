/*
 * MediatR command wrapping the message payload that CreateClientUserChatDetailsCommandHandler
 * validates and stores as one chat entry.
 */
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.ClientUserChatDetails.Commands
{
    public class CreateClientUserChatDetailsCommand : IRequest<SysResult>
    {   
        public AddCustomerChatsDTOModel Request { get; set; }        
    }
}
