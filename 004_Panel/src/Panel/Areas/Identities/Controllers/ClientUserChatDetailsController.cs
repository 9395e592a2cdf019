/*
 * Returns a client user's chat details as JSON and creates new chat entries. Read lists the
 * details for one client user id, and Add passes a chat payload from the request body on as a
 * create command. Each action wraps its input in a MediatR request and serializes whatever result
 * the handler returns. The class-level attributes apply the ClientUserChats permission checks for
 * both system users and client users.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.DTOs.Panel.Identities;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Identities.ClientUserChatDetails.Commands;
using Application.UseCases.Panel.Identities.ClientUserChatDetails.Queries;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Panel.Infrastracture.ActionFilters;

namespace Panel.Areas.Identities.Controllers
{
    [Area("Identities")]
    [Authorize]
    [SystemUserPermissions(Permission = SystemUserPermission.ClientUserChats)]
    [ClientUserPermissions(Permission = ClientUserPermission.ClientUserChats)]
    [ModelValidatorAsync]
    [ExceptionHandlerAsync]
    public class ClientUserChatDetailsController : Controller
    {
        #region [ Fields ]

        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;

        #endregion [ Fields ]

        #region [ Constructor ]

        public ClientUserChatDetailsController(IMediator mediator, ICurrentUserContext currentUserContext)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
        }

        #endregion [ Constructor ]

        #region [ Actions ] 

        /// <summary>
        /// Id is bound from the request and passed as ClientUserId, so it chooses whose chat
        /// details the handler lists.
        /// </summary>
        public async Task<JsonResult> Read(int Id)
        {
            var result = await _mediator.Send(new GetClientUserChatDetailsListRequest { ClientUserId = Id });
            return Json(result);
        }
        /// <summary>
        /// The JSON body goes unchanged into the command's Request, and the handler's result
        /// becomes the response whether it reports success or failure.
        /// </summary>
        public async Task<JsonResult> Add([FromBody] AddCustomerChatsDTOModel request)
        {
            var result = await _mediator.Send(new CreateClientUserChatDetailsCommand { Request = request });
            return Json(result);
        }

        #endregion [ Actions ]
    }
}
