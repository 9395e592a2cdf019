/*
 * Parameterless MediatR query for the admin chat inbox; its handler returns one row for each
 * client-group user, with or without a chat thread.
 */
using Application.DTOs.Panel.Identities;
using Application.Objects.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Extentions.Shared;
using Domain.Models.Identities;
using MediatR;
using Application.Resources.Panel;

namespace Application.UseCases.Panel.Identities.ClientUserChats.Queries
{
    public class GetClientUserChatsListForAdminQuery : IRequest<SysResult<List<ClientUserChatsDTOModel>>>
    {
    }
}
